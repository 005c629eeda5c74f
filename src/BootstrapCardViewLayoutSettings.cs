/*
 * Holds a card column span for each of four breakpoint sizes. Each span is stored as an integer
 * property that defaults to 0 and accepts 0 through 12. Assign copies all four spans from another
 * instance after the base copy.
 */
using DevExpress.Web.Internal;
using System.ComponentModel;

namespace DevExpress.Web.Bootstrap {
	public class BootstrapCardViewLayoutSettings : PropertiesBase {
		public BootstrapCardViewLayoutSettings(ASPxCardView grid) : base(grid) {
		}
		[NotifyParentProperty(true), Category("Layout"), DefaultValue(0), AutoFormatDisable, DevExpressWebBootstrapLocalizedDescription("BootstrapLayoutItemColSpanXs")]
		public int CardColSpanXs {
			get { return GetIntProperty("CardColSpanXs", 0); }
			set {
				// Unlike EditFormColumnSpan, 0 passes the range check here. This setter also has
				// no unchanged-value shortcut, so setting the same value still runs Changed.
				CommonUtils.CheckValueRange(value, 0, 12, "CardColSpanXs");
				SetIntProperty("CardColSpanXs", 0, value);
				Changed();
			}
		}
		[NotifyParentProperty(true), Category("Layout"), DefaultValue(0), AutoFormatDisable, DevExpressWebBootstrapLocalizedDescription("BootstrapLayoutItemColSpanSm")]
		public int CardColSpanSm {
			get { return GetIntProperty("CardColSpanSm", 0); }
			set {
				CommonUtils.CheckValueRange(value, 0, 12, "CardColSpanSm");
				SetIntProperty("CardColSpanSm", 0, value);
				Changed();
			}
		}
		[NotifyParentProperty(true), Category("Layout"), DefaultValue(0), AutoFormatDisable, DevExpressWebBootstrapLocalizedDescription("BootstrapLayoutItemColSpanMd")]
		public int CardColSpanMd {
			get { return GetIntProperty("CardColSpanMd", 0); }
			set {
				CommonUtils.CheckValueRange(value, 0, 12, "CardColSpanMd");
				SetIntProperty("CardColSpanMd", 0, value);
				Changed();
			}
		}
		[NotifyParentProperty(true), Category("Layout"), DefaultValue(0), AutoFormatDisable, DevExpressWebBootstrapLocalizedDescription("BootstrapLayoutItemColSpanLg")]
		public int CardColSpanLg {
			get { return GetIntProperty("CardColSpanLg", 0); }
			set {
				CommonUtils.CheckValueRange(value, 0, 12, "CardColSpanLg");
				SetIntProperty("CardColSpanLg", 0, value);
				Changed();
			}
		}
		/// <summary>
		/// Base state is copied first. The four spans follow only when the source is also a
		/// BootstrapCardViewLayoutSettings; otherwise only the base part is copied. Each span goes
		/// through its public setter, so it is range-checked and calls Changed, four calls in all.
		/// </summary>
		public override void Assign(PropertiesBase source) {
			base.Assign(source);
			BootstrapCardViewLayoutSettings bootstrapLayoutSettings = source as BootstrapCardViewLayoutSettings;
			if(bootstrapLayoutSettings != null) {
				CardColSpanXs = bootstrapLayoutSettings.CardColSpanXs;
				CardColSpanSm = bootstrapLayoutSettings.CardColSpanSm;
				CardColSpanMd = bootstrapLayoutSettings.CardColSpanMd;
				CardColSpanLg = bootstrapLayoutSettings.CardColSpanLg;
			}
		}
	}
}
