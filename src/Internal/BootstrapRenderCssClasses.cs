/*
 * Picks a CSS class string from a per-key table, falling back to a default. The key is read from
 * BootstrapRenderUtils each time ToString runs, so the same object can yield different classes if
 * the global setting changes. The generic base holds the default and the table. The two subclasses
 * differ only in the key type, BootstrapMode or BootstrapIconSet, and in which global setting
 * supplies it.
 */
using System.Collections.Generic;

namespace DevExpress.Web.Bootstrap.Internal {
	public abstract class BootstrapRenderCssClassBase<T> {
		/// <summary>
		/// Chains to the protected constructor first so the dictionary exists before the pairs are
		/// added. A duplicate key among the pairs makes Add throw.
		/// </summary>
		public BootstrapRenderCssClassBase(string defaultCssClass, params KeyValuePair<T, string>[] cssClasses)
			: this() {
			DefaultCssClass = defaultCssClass;
			foreach (KeyValuePair<T, string> pair in cssClasses)
				CssClasses.Add(pair.Key, pair.Value);
		}
		protected BootstrapRenderCssClassBase() {
			CssClasses = new Dictionary<T, string>();
		}
		public string DefaultCssClass { get; private set; }
		public Dictionary<T, string> CssClasses { get; private set; }
		public abstract T SelectedKey { get; }
		/// <summary>
		/// For example, new BootstrapRenderCssClass("a", "b") returns "b" under Bootstrap4 and "a"
		/// under Bootstrap3, because only Bootstrap4 has an entry.
		/// </summary>
		public override string ToString() {
			if (CssClasses.ContainsKey(SelectedKey))
				return CssClasses[SelectedKey];
			return DefaultCssClass;
		}
	}
	public class BootstrapRenderCssClass : BootstrapRenderCssClassBase<BootstrapMode> {
		/// <summary>
		/// Stores an override only for Bootstrap4. Every other mode uses cssClass.
		/// </summary>
		public BootstrapRenderCssClass(string cssClass, string bs4CssClass)
			: this(cssClass, new KeyValuePair<BootstrapMode, string>(BootstrapMode.Bootstrap4, bs4CssClass)) {
		}
		public BootstrapRenderCssClass(string defaultCssClass, params KeyValuePair<BootstrapMode, string>[] cssClasses) : base(defaultCssClass, cssClasses) {
		}
		public override BootstrapMode SelectedKey { get { return BootstrapRenderUtils.BootstrapMode; } }
	}
	public class BootstrapRenderIconCssClass : BootstrapRenderCssClassBase<BootstrapIconSet> {
		public BootstrapRenderIconCssClass(string cssClass, string embeddedCssClass)
			: this(cssClass, new KeyValuePair<BootstrapIconSet, string>(BootstrapIconSet.Embedded, embeddedCssClass)) {
		}
		/// <summary>
		/// Glyphicons gets no entry, so it falls back to cssClass.
		/// </summary>
		public BootstrapRenderIconCssClass(string cssClass, string embeddedCssClass, string fontAwesomeCssClass)
			: this(cssClass, 
			new KeyValuePair<BootstrapIconSet, string>(BootstrapIconSet.Embedded, embeddedCssClass),
			new KeyValuePair<BootstrapIconSet, string>(BootstrapIconSet.FontAwesome, fontAwesomeCssClass)) {
		}
		public BootstrapRenderIconCssClass(string defaultCssClass, params KeyValuePair<BootstrapIconSet, string>[] cssClasses) : base(defaultCssClass, cssClasses) {
		}
		public override BootstrapIconSet SelectedKey { get { return BootstrapRenderUtils.BootstrapIconSet; } }
	}
}
