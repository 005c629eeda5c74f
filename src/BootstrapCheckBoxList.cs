/*
 * Renders a check box list with Bootstrap markup. CreateControlHierarchy builds a container div
 * holding the caption, one internal check box per item and an optional feedback span.
 * PrepareControlHierarchy later styles those controls using the fields kept from that pass. The
 * settings come from the BootstrapCheckBoxListProperties that CreateProperties makes, and
 * CaptionSettings and Items are views of it. CSS classes live in a holder created on first use,
 * which is also saved with the view state and sent to the client object.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Utils;
using DevExpress.Web.Bootstrap.Internal;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Bootstrap {
	/// <summary>
	/// A Bootstrap check box list: a check element for each item (inline when the items repeat
	/// horizontally), with an optional caption and error frame; the posted values select their items.
	/// </summary>
	[
	DXWebToolboxItem(true),
	LicenseProvider(typeof(BootstrapLicenseProvider)),
	ToolboxTabName("DX.17.2: Bootstrap Controls")
	]
	public class BootstrapCheckBoxList : ASPxCheckBoxList, ISimpleRenderControl, IBootstrapEditorCssClassesOwner {
		/// <summary>
		/// The resource name of the client script registered in RegisterEditorIncludeScripts.
		/// </summary>
		protected internal const string BSCheckBoxListScriptResourceName = "DevExpress.Web.Bootstrap.Scripts.CheckBoxList.js";
		/// <summary>
		/// Created on the first read of CssClasses and kept for the life of the control.
		/// </summary>
		BootstrapCheckBoxListCssClasses cssClasses;
		public BootstrapCheckBoxList() {
			// Only this constructor checks the licence.
			LicenseUtils.ValidateLicense(typeof(BootstrapCheckBoxList));
		}
		/// <summary>
		/// Used when another control (a grid's edit form, a card view, a form layout) makes this editor
		/// for itself, with the given settings or, when null, its own: the owner checks the licence.
		/// </summary>
		public BootstrapCheckBoxList(ASPxWebControl ownerControl, BootstrapCheckBoxListProperties properties)
			: base(ownerControl, properties) {
		}
		/// <summary>
		/// Names this type, not the base's, for the licence checks the base performs.
		/// </summary>
		protected override Type GetLicenseType() {
			return typeof(BootstrapCheckBoxList);
		}
		/// <summary>
		/// The holder is created with this control as its owner, and reading this property creates
		/// it if needed.
		/// </summary>
		[Category("Appearance"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public virtual BootstrapCheckBoxListCssClasses CssClasses {
			get {
				if(cssClasses == null)
					cssClasses = new BootstrapCheckBoxListCssClasses(this);
				return cssClasses;
			}
		}
		/// <summary>
		/// A direct cast of the object CreateProperties returned.
		/// </summary>
		protected internal new BootstrapCheckBoxListProperties Properties {
			get { return (BootstrapCheckBoxListProperties)base.Properties; }
		}
		protected override EditPropertiesBase CreateProperties() {
			return new BootstrapCheckBoxListProperties(this);
		}
		[Category("Settings"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public new BootstrapEditorCaptionSettings CaptionSettings {
			get { return Properties.CaptionSettings; }
		}
		[Category("Validation"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatEnable]
		public new BootstrapEditorValidationSettings ValidationSettings {
			get { return (BootstrapEditorValidationSettings)base.ValidationSettings; }
		}
		[Category("Data"), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), AutoFormatDisable, MergableProperty(false)]
		public new BootstrapListEditItemCollection Items {
			get { return Properties.Items; }
		}
		/// <summary>
		/// These are set in CreateControlHierarchy and read in PrepareControlHierarchy.
		/// CaptionControl and FeedbackControl stay null when there is no caption or no error frame,
		/// so Prepare must check them.
		/// </summary>
		protected WebControl ItemsContainer { get; private set; }
		protected BootstrapEditCaptionControl CaptionControl { get; private set; }
		protected WebControl FeedbackControl { get; private set; }
		/// <summary>
		/// Resets the three child references so that a rebuilt hierarchy never keeps controls from
		/// an earlier one.
		/// </summary>
		protected override void ClearControlFields() {
			base.ClearControlFields();
			ItemsContainer = null;
			CaptionControl = null;
			FeedbackControl = null;
		}
		/// <summary>
		/// What the check element of one item shows: the item's text, icon and selection.
		/// </summary>
		class ItemCheckBoxOwner : IBSInternalCheckBoxOwner {
			/// <summary>
			/// Captures the list, the item and its position. The position is what makes each
			/// input's id unique within the list.
			/// </summary>
			public ItemCheckBoxOwner(BootstrapCheckBoxList list, ListEditItem item, int index) {
				List = list;
				Item = item;
				Index = index;
			}
			BootstrapCheckBoxList List { get; set; }
			ListEditItem Item { get; set; }
			int Index { get; set; }
			/// <summary>
			/// The text is HTML-encoded here, so the check box control receives text that is ready
			/// for markup.
			/// </summary>
			public string LabelText { get { return List.HtmlEncode(Item.Text); } }
			public CheckState CheckState { get { return Item.Selected ? CheckState.Checked : CheckState.Unchecked; } }
			/// <summary>
			/// Example: in a list whose ClientID is form_list, the third item (Index 2) gets the id
			/// form_list_RB2.
			/// </summary>
			public string InputID { get { return List.ClientID + "_RB" + Index; } }
			public string InputType { get { return "checkbox"; } }
			/// <summary>
			/// Follows the enabled state of the whole list. Items have no separate disabled state
			/// here.
			/// </summary>
			public bool Enabled { get { return List.IsEnabled(); } }
			/// <summary>
			/// A horizontal repeat direction renders the items inline. Any other direction stacks
			/// them.
			/// </summary>
			public bool InlineMode { get { return List.RepeatDirection == System.Web.UI.WebControls.RepeatDirection.Horizontal; } }
			public bool HideText { get { return false; } }
			public ASPxEdit CheckEdit { get { return List; } }
			/// <summary>
			/// Only items of the Bootstrap item type carry an icon class. Plain list items give
			/// null.
			/// </summary>
			public string Icon {
				get {
					BootstrapListEditItem item = Item as BootstrapListEditItem;
					return item != null ? item.IconCssClass : null;
				}
			}
		}

		#region Captions
		/// <summary>
		/// Republishes the base method as protected internal so that code in this assembly can call
		/// it.
		/// </summary>
		protected internal new string GetActualCaption() {
			return base.GetActualCaption();
		}
		/// <summary>
		/// The marks are empty strings when the base decides not to show them.
		/// </summary>
		protected internal string GetRequiredMark() {
			// Example: when ShowRequiredMark is false, the result is an empty string even if a
			// RequiredMark text is set.
			if(!base.ShowRequiredMark()) return "";
			return CaptionSettings.RequiredMark;
		}
		protected internal string GetOptionalMark() {
			if(!base.ShowOptionalMark()) return "";
			return CaptionSettings.OptionalMark;
		}
		#endregion

		/// <summary>
		/// Does not call the base, so the shared Bootstrap system CSS is the only stylesheet
		/// registered for this control.
		/// </summary>
		public override void RegisterStyleSheets() {
			BootstrapRenderUtils.RegisterSystemCss(Page, DesignMode);
		}
		/// <summary>
		/// The state script is included exactly when client scripting is enabled.
		/// </summary>
		protected override bool IsStateIncludeScriptEnabled() {
			return IsScriptEnabled();
		}
		/// <summary>
		/// The base scripts go first, then the shared Bootstrap scripts, then the editor's own.
		/// </summary>
		public override void RegisterEditorIncludeScripts() {
			base.RegisterEditorIncludeScripts();
			BootstrapRenderUtils.RegisterBaseScripts(Page);
			RegisterIncludeScript(typeof(BootstrapCheckBoxList), BSCheckBoxListScriptResourceName);
		}
		/// <summary>
		/// A div that holds the caption, a check element for each item and the feedback.
		/// </summary>
		protected override void CreateControlHierarchy() {
			// The container is added first and then filled, so the caption, check boxes and
			// feedback are its children and not the control's.
			ItemsContainer = RenderUtils.CreateDiv();
			Controls.Add(ItemsContainer);
			// A caption is built only for non-empty text, and its mark texts are HTML-encoded
			// along with it.
			if(!string.IsNullOrEmpty(Caption))
				CaptionControl = new BootstrapEditCaptionControl(HtmlEncode(GetActualCaption()), "", CaptionSettings.Hidden, HtmlEncode(GetRequiredMark()), HtmlEncode(GetOptionalMark()));
			// Before puts the caption ahead of the items. Every other position puts it after the
			// feedback span.
			bool isCaptionBefore = CaptionSettings.Position == BootstrapCaptionPosition.Before;
			if(CaptionControl != null && isCaptionBefore)
				ItemsContainer.Controls.Add(CaptionControl);
			// Each item's value becomes its input value as a string, through
			// CommonUtils.ValueToString.
			for(int i = 0; i < Items.Count; i++) {
				BootstrapInternalCheckBoxControl checkBox = new BootstrapInternalCheckBoxControl(new ItemCheckBoxOwner(this, Items[i], i));
				checkBox.InputValue = CommonUtils.ValueToString(Items[i].Value);
				ItemsContainer.Controls.Add(checkBox);
			}
			// The feedback span is made only when the base asks for an error frame, and it holds
			// the error image.
			if(IsErrorFrameRequired) {
				FeedbackControl = RenderUtils.CreateWebControl(HtmlTextWriterTag.Span);
				FeedbackControl.Controls.Add(new BootstrapEditErrorImageControl(this));
				ItemsContainer.Controls.Add(FeedbackControl);
			}
			if(CaptionControl != null && !isCaptionBefore)
				ItemsContainer.Controls.Add(CaptionControl);
		}
		/// <summary>
		/// The editor's id, classes and attributes go to the container; an invalid value marks the
		/// error state.
		/// </summary>
		protected override void PrepareControlHierarchy() {
			// The control's attributes go to the container, because the control adds no element of
			// its own around it.
			RenderUtils.AssignAttributes(this, ItemsContainer);
			RenderUtils.AppendDefaultDXClassName(ItemsContainer, CssClasses.GetControlCssClassForRender("CheckBoxList"));
			RenderUtils.SetVisibility(ItemsContainer, IsClientVisible(), true);
			if(CaptionControl != null)
				RenderUtils.AppendDefaultDXClassName(CaptionControl, CssClasses.GetCssClassForRender("Caption"));
			// The error frame class and the feedback state are set whenever the feedback span
			// exists. The error state itself is set only for an invalid value, or in the designer
			// when ShowErrorFrame is on.
			if(FeedbackControl != null) {
				BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.FormControlFeedback);
				RenderUtils.AppendDefaultDXClassName(ItemsContainer, "dxbs-edit-error-frame");
				BootstrapRenderUtils.SetRenderState(ItemsContainer, BootstrapRenderState.HasFeedback);
				if((DesignMode && ShowErrorFrame) || !IsValid) {
					// Modes above Bootstrap 3 mark the feedback span as invalid feedback.
					// Bootstrap 3 puts an error state on the container instead.
					if(BootstrapRenderUtils.BootstrapMode > BootstrapMode.Bootstrap3)
						BootstrapRenderUtils.SetRenderElement(FeedbackControl, BootstrapRenderElement.InvalidFeedback);
					else
						BootstrapRenderUtils.SetRenderState(ItemsContainer, BootstrapRenderState.HasError);
				}
			}
		}
		protected override string GetClientObjectClassName() {
			return "dx.BootstrapClientCheckBoxList";
		}
		/// <summary>
		/// Sends the CSS classes along with the client object's creation properties, so client code
		/// can use the same classes as the server rendering.
		/// </summary>
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			properties.Add("cssClasses", CssClasses.GetClientCssClasses());
		}
		/// <summary>
		/// Left empty without calling the base, so no state style properties are sent for this
		/// control.
		/// </summary>
		protected override void GetCreateClientObjectStateStyleProperties(IDictionary properties) {
		}
		/// <summary>
		/// CssClasses joins the base's state-managed objects, so the classes it holds are kept in
		/// view state across postbacks.
		/// </summary>
		protected override IStateManager[] GetStateManagedObjects() {
			return ViewStateUtils.GetMergedStateManagedObjects(base.GetStateManagedObjects(), new IStateManager[] { CssClasses });
		}
		/// <summary>
		/// The explicit interface member returns the same holder as the public property.
		/// </summary>
		BootstrapEditorCssClassesBase IBootstrapEditorCssClassesOwner.CssClasses {
			get { return CssClasses; }
		}
	}
}
