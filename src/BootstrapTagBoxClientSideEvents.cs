/*
 * Renames the token box client event TokensChanged to TagsChanged for the tag box. TagsChanged
 * reads and writes the inherited handler, so both names share one script string. The old name is
 * hidden from designers and serialization, and the event name list gains TagsChanged. A separate
 * event argument type carries a sequence of custom tag strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapTagBoxClientSideEvents : TokenBoxClientSideEvents {
		public BootstrapTagBoxClientSideEvents() { }
		public BootstrapTagBoxClientSideEvents(IPropertiesOwner owner) : base(owner) { }
		[AutoFormatDisable]
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public string TokensChanged {
			get { return base.TokensChanged; }
			set { base.TokensChanged = value; }
		}
		[Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v17.2.Design, Version=17.2.4.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))] 
		[NotifyParentProperty(true)]
		[DefaultValue(""), LocalizableAttribute(false)]
		public string TagsChanged {
			get { return TokensChanged; }
			set { TokensChanged = value; }
		}
		
		/// <summary>
		/// Adds TagsChanged after whatever names the base class registers.
		/// </summary>
		protected override void AddEventNames(List<string> names) {
			base.AddEventNames(names);
			names.Add("TagsChanged");
		}
	}
	public class BootstrapTagBoxCustomTagsAddedEventArgs : EventArgs {
		IEnumerable<string> customTags;
		public BootstrapTagBoxCustomTagsAddedEventArgs(IEnumerable<string> customTags) {
			// Keeps the sequence reference as given, so CustomTags reflects the caller's
			// collection rather than a copy.
			this.customTags = customTags;
		}
		public IEnumerable<string> CustomTags {
			get { return customTags; }
		}
	}
}
