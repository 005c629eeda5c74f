// Stand-in for the outside web-control framework: the spin editor area (spin buttons and their
// styles, the spin and time editors' settings, ASPxSpinEditBase and ASPxSpinEdit).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	/// <summary>
	/// Imitates the spin and time editors of the web-control library: settings classes keep each
	/// value through named property helpers with a default, and every setter calls Changed. Spin
	/// buttons pass their changes to the owning settings through IWebControlObject.LayoutChanged,
	/// which the settings turn into their own Changed. ASPxSpinEdit turns any assigned value into a
	/// decimal or null. Posted text is parsed in the current culture, then in the invariant
	/// culture. A parsed number is rounded and held within the range by CorrectNumber, and only
	/// settings that differ from their defaults go to the client object.
	/// </summary>
	public enum SpinEditNumberType { Float, Integer }

	public partial class SpinButtonStyle : EditButtonStyle { }

	// The increment and decrement buttons of a spin editor (and its large increment buttons); the
	// owner learns of a change.
	public partial class SpinButtons : PropertiesBase {
		ButtonImageProperties incrementImage, decrementImage, largeIncrementImage, largeDecrementImage;
		public SpinButtons() { }
		public SpinButtons(IWebControlObject owner) { WebControlOwner = owner; }
		protected IWebControlObject WebControlOwner { get; private set; }
		public bool ShowIncrementButtons {
			get { return GetBoolProperty("ShowIncrementButtons", true); }
			set { SetBoolProperty("ShowIncrementButtons", true, value); Changed(); }
		}
		public bool ShowLargeIncrementButtons {
			get { return GetBoolProperty("ShowLargeIncrementButtons", false); }
			set { SetBoolProperty("ShowLargeIncrementButtons", false, value); Changed(); }
		}
		public bool Enabled {
			get { return GetBoolProperty("Enabled", true); }
			set { SetBoolProperty("Enabled", true, value); Changed(); }
		}
		public ButtonsPosition Position {
			get { return (ButtonsPosition)GetEnumProperty("Position", ButtonsPosition.Right); }
			set { SetEnumProperty("Position", ButtonsPosition.Right, value); Changed(); }
		}
		public Unit Width {
			get { return GetUnitProperty("Width", Unit.Empty); }
			set { SetUnitProperty("Width", Unit.Empty, value); Changed(); }
		}
		public ButtonImageProperties IncrementImage { get { return incrementImage ?? (incrementImage = new ButtonImageProperties()); } }
		public ButtonImageProperties DecrementImage { get { return decrementImage ?? (decrementImage = new ButtonImageProperties()); } }
		public ButtonImageProperties LargeIncrementImage { get { return largeIncrementImage ?? (largeIncrementImage = new ButtonImageProperties()); } }
		public ButtonImageProperties LargeDecrementImage { get { return largeDecrementImage ?? (largeDecrementImage = new ButtonImageProperties()); } }
		protected internal override void Changed() {
			base.Changed();
			if(WebControlOwner != null) WebControlOwner.LayoutChanged();
		}
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			SpinButtons buttons = source as SpinButtons;
			if(buttons != null) {
				IncrementImage.Assign(buttons.IncrementImage);
				DecrementImage.Assign(buttons.DecrementImage);
				LargeIncrementImage.Assign(buttons.LargeIncrementImage);
				LargeDecrementImage.Assign(buttons.LargeDecrementImage);
			}
		}
	}
	// The spin buttons of a time editor: no large increment buttons.
	public partial class SimpleSpinButtons : SpinButtons {
		public SimpleSpinButtons() { }
		public SimpleSpinButtons(IWebControlObject owner) : base(owner) { }
	}

	// The settings shared by the spin and time editors: the spin buttons and their styles.
	public partial class SpinEditPropertiesBase : ButtonEditPropertiesBase, IWebControlObject {
		SpinButtons spinButtons;
		SpinButtonStyle incrementButtonStyle, decrementButtonStyle;
		public SpinEditPropertiesBase() { }
		public SpinEditPropertiesBase(IPropertiesOwner owner) : base(owner) { }
		public SpinButtons SpinButtons { get { return spinButtons ?? (spinButtons = CreateSpinButtons()); } }
		protected virtual SpinButtons CreateSpinButtons() { return new SpinButtons(this); }
		public SpinButtonStyle IncrementButtonStyle { get { return incrementButtonStyle ?? (incrementButtonStyle = new SpinButtonStyle()); } }
		public SpinButtonStyle DecrementButtonStyle { get { return decrementButtonStyle ?? (decrementButtonStyle = new SpinButtonStyle()); } }
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			SpinEditPropertiesBase properties = source as SpinEditPropertiesBase;
			if(properties != null) SpinButtons.Assign(properties.SpinButtons);
		}
		protected override IStateManager[] GetStateManagedObjects() {
			List<IStateManager> list = new List<IStateManager>(base.GetStateManagedObjects() ?? new IStateManager[0]);
			list.Add(SpinButtons);
			return list.ToArray();
		}
		// The spin buttons report their changes through these settings to the owner.
		bool IWebControlObject.IsDesignMode() { return false; }
		bool IWebControlObject.IsLoading() { return false; }
		bool IWebControlObject.IsRendering() { return false; }
		void IWebControlObject.LayoutChanged() { Changed(); }
		void IWebControlObject.TemplatesChanged() { Changed(); }
	}

	// The settings of a spin editor: the range and steps of its number and its decimal places.
	public partial class SpinEditProperties : SpinEditPropertiesBase {
		SpinButtonStyle largeIncrementButtonStyle, largeDecrementButtonStyle;
		public SpinEditProperties() { }
		public SpinEditProperties(IPropertiesOwner owner) : base(owner) { }
		public SpinButtonStyle LargeIncrementButtonStyle { get { return largeIncrementButtonStyle ?? (largeIncrementButtonStyle = new SpinButtonStyle()); } }
		public SpinButtonStyle LargeDecrementButtonStyle { get { return largeDecrementButtonStyle ?? (largeDecrementButtonStyle = new SpinButtonStyle()); } }
		// The range of the number; equal bounds (both 0 by default) mean no limit.
		public decimal MinValue {
			get { return GetDecimalProperty("MinValue", 0m); }
			set { SetDecimalProperty("MinValue", 0m, value); Changed(); }
		}
		public decimal MaxValue {
			get { return GetDecimalProperty("MaxValue", 0m); }
			set { SetDecimalProperty("MaxValue", 0m, value); Changed(); }
		}
		public decimal Increment {
			get { return GetDecimalProperty("Increment", 1m); }
			set { SetDecimalProperty("Increment", 1m, value); Changed(); }
		}
		public decimal LargeIncrement {
			get { return GetDecimalProperty("LargeIncrement", 10m); }
			set { SetDecimalProperty("LargeIncrement", 10m, value); Changed(); }
		}
		// The decimal places the number shows; -1 shows it as it is.
		public int DecimalPlaces {
			get { return GetIntProperty("DecimalPlaces", -1); }
			set { SetIntProperty("DecimalPlaces", -1, value); Changed(); }
		}
		public SpinEditNumberType NumberType {
			get { return (SpinEditNumberType)GetEnumProperty("NumberType", SpinEditNumberType.Float); }
			set { SetEnumProperty("NumberType", SpinEditNumberType.Float, value); Changed(); }
		}
		protected internal bool HasRange { get { return MaxValue > MinValue; } }
		// A number held within the range and rounded as it is shown: to a whole number for
		// integers, else to the decimal places.
		protected internal decimal CorrectNumber(decimal number) {
			if(NumberType == SpinEditNumberType.Integer) number = Math.Round(number);
			else if(DecimalPlaces >= 0) number = Math.Round(number, DecimalPlaces, MidpointRounding.AwayFromZero);
			if(HasRange) number = Math.Max(MinValue, Math.Min(MaxValue, number));
			return number;
		}
		protected internal string FormatNumber(decimal number) {
			if(NumberType == SpinEditNumberType.Integer) return Math.Round(number).ToString("0", CultureInfo.CurrentCulture);
			if(DecimalPlaces >= 0) return number.ToString("F" + DecimalPlaces, CultureInfo.CurrentCulture);
			return number.ToString(CultureInfo.CurrentCulture);
		}
		public override string GetDisplayText(object value) {
			if(value is decimal && string.IsNullOrEmpty(DisplayFormatString)) return FormatNumber((decimal)value);
			return base.GetDisplayText(value);
		}
		protected internal override ASPxEditBase CreateEditInstance(EditorsFactory factory) { return factory.CreateSpinEdit(); }
	}

	// The settings of a time editor: the format of its time.
	public partial class TimeEditProperties : SpinEditPropertiesBase {
		public TimeEditProperties() { }
		public TimeEditProperties(IPropertiesOwner owner) : base(owner) { }
		public EditFormat EditFormat {
			get { return (EditFormat)GetEnumProperty("EditFormat", EditFormat.Time); }
			set { SetEnumProperty("EditFormat", EditFormat.Time, value); Changed(); }
		}
		public string EditFormatString {
			get { return GetStringProperty("EditFormatString", string.Empty); }
			set { SetStringProperty("EditFormatString", string.Empty, value); Changed(); }
		}
		protected override SpinButtons CreateSpinButtons() { return new SimpleSpinButtons(this); }
		// The .NET format of the edited time.
		protected internal string GetEditFormatString() {
			switch(EditFormat) {
				case EditFormat.Date: return "d";
				case EditFormat.DateTime: return "g";
				case EditFormat.General: return "G";
				case EditFormat.Custom: return string.IsNullOrEmpty(EditFormatString) ? "t" : EditFormatString;
			}
			return "t";
		}
		public override string GetDisplayText(object value) {
			if(value is DateTime && string.IsNullOrEmpty(DisplayFormatString))
				return ((DateTime)value).ToString(GetEditFormatString(), CultureInfo.CurrentCulture);
			return base.GetDisplayText(value);
		}
	}

	public partial class EditorsFactory {
		public virtual ASPxEditBase CreateSpinEdit() { return new ASPxSpinEdit(); }
	}

	// An editor with spin buttons.
	public abstract partial class ASPxSpinEditBase : ASPxButtonEditBase {
		protected ASPxSpinEditBase() { }
		protected ASPxSpinEditBase(ASPxWebControl ownerControl) : base(ownerControl) { }
		protected ASPxSpinEditBase(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new SpinEditPropertiesBase Properties { get { return (SpinEditPropertiesBase)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new SpinEditPropertiesBase(this); }
		public SpinButtons SpinButtons { get { return Properties.SpinButtons; } }
		// A text as the editor writes it: encoded unless EncodeHtml is off.
		public string HtmlEncode(string text) { return EncodeHtml ? HtmlConvertor.EncodeHtml(text) : text; }
		public SpinButtonStyle IncrementButtonStyle { get { return Properties.IncrementButtonStyle; } }
		public SpinButtonStyle DecrementButtonStyle { get { return Properties.DecrementButtonStyle; } }
		// The settings are kept with the control's view state.
		protected override IStateManager[] GetStateManagedObjects() {
			List<IStateManager> list = new List<IStateManager>(base.GetStateManagedObjects() ?? new IStateManager[0]);
			if(!list.Contains(Properties)) list.Add(Properties);
			return list.ToArray();
		}
	}

	// A spin editor: its value is a number, typed in or changed by the spin buttons, held within
	// MinValue and MaxValue.
	public partial class ASPxSpinEdit : ASPxSpinEditBase {
		protected internal const string SpinEditScriptResourceName = "DevExpress.Web.Scripts.Editors.SpinEdit.js";
		public ASPxSpinEdit() { }
		public ASPxSpinEdit(ASPxWebControl ownerControl) : base(ownerControl) { }
		public ASPxSpinEdit(ASPxWebControl ownerControl, EditPropertiesBase properties) : base(ownerControl, properties) { }
		protected internal new SpinEditProperties Properties { get { return (SpinEditProperties)base.Properties; } }
		protected override EditPropertiesBase CreateProperties() { return new SpinEditProperties(this); }
		// The number; 0 when the editor is empty.
		public decimal Number {
			get { object value = Value; return value is decimal ? (decimal)value : 0m; }
			set { Value = value; }
		}
		protected override void SetValue(object value) {
			base.SetValue(ConvertToNumber(value));
			LayoutChanged();
		}
		public override string Text {
			get { return GetInputText(); }
			set { Value = value; }
		}
		public decimal MinValue { get { return Properties.MinValue; } set { Properties.MinValue = value; } }
		public decimal MaxValue { get { return Properties.MaxValue; } set { Properties.MaxValue = value; } }
		public decimal Increment { get { return Properties.Increment; } set { Properties.Increment = value; } }
		public decimal LargeIncrement { get { return Properties.LargeIncrement; } set { Properties.LargeIncrement = value; } }
		public int DecimalPlaces { get { return Properties.DecimalPlaces; } set { Properties.DecimalPlaces = value; } }
		public SpinEditNumberType NumberType { get { return Properties.NumberType; } set { Properties.NumberType = value; } }
		public SpinButtonStyle LargeIncrementButtonStyle { get { return Properties.LargeIncrementButtonStyle; } }
		public SpinButtonStyle LargeDecrementButtonStyle { get { return Properties.LargeDecrementButtonStyle; } }

		static object ConvertToNumber(object value) {
			if(value == null || value is DBNull) return null;
			if(value is decimal) return value;
			string text = value as string;
			if(text != null) {
				decimal number;
				if(TryParseNumber(text, out number)) return number;
				return null;
			}
			return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
		}
		static bool TryParseNumber(string text, out decimal number) {
			number = 0m;
			if(string.IsNullOrEmpty(text)) return false;
			text = text.Trim();
			return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number) ||
				decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number);
		}
		// The input shows the number with its decimal places.
		protected internal override string GetInputText() {
			return Value is decimal ? Properties.FormatNumber((decimal)Value) : string.Empty;
		}
		// A posted number is held within the range; an empty text clears the value, and a text
		// that is no number leaves it as it was.
		protected override bool LoadPostedValue(string[] posted) {
			if(posted == null) return false;
			string text = posted.Length > 0 ? posted[posted.Length - 1] : null;
			decimal number;
			object newValue;
			if(string.IsNullOrEmpty(text))
				newValue = null;
			else if(TryParseNumber(text, out number))
				newValue = Properties.CorrectNumber(number);
			else
				return false;
			if(Equals(newValue, Value)) return false;
			Value = newValue;
			return true;
		}
		public override void RegisterEditorIncludeScripts() {
			base.RegisterEditorIncludeScripts();
			RegisterIncludeScript(typeof(ASPxSpinEdit), SpinEditScriptResourceName);
		}
		protected override string GetClientObjectClassName() { return "ASPxClientSpinEdit"; }
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			if(Value is decimal)
				properties["number"] = Value;
			if(Properties.HasRange) {
				properties["minValue"] = MinValue;
				properties["maxValue"] = MaxValue;
			}
			if(Increment != 1m)
				properties["inc"] = Increment;
			if(LargeIncrement != 10m)
				properties["largeInc"] = LargeIncrement;
			if(DecimalPlaces >= 0)
				properties["decimalPlaces"] = DecimalPlaces;
			if(NumberType == SpinEditNumberType.Integer)
				properties["numberType"] = "i";
		}
	}
}
