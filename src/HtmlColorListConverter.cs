/*
 * Converts between comma-separated color text and Color arrays. Hex and rgb()/rgba() notations can
 * contain commas, so regex matches are first swapped for a placeholder. The text is then split,
 * and each placeholder is refilled in order from a queue of the matches. Each piece is parsed
 * through ColorUtils, and pieces that come out as Color.Empty are dropped. Formatting writes named
 * or known colors by name and all others as lowercase HTML hex, joined with comma and space.
 */
using DevExpress.Web.Internal;
using DevExpress.Web.Bootstrap.Internal;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace DevExpress.Web.Bootstrap {
	public class HtmlColorListConverter: StringListConverter {
		/// <summary>
		/// Matches hex with 4, 6 or 8 digits (digit pairs), hex with 3 digits, or rgb/rgba calls
		/// with two or three separated components followed by a final numeric value.
		/// </summary>
		protected internal const string HtmlColorPattern = "(#(?:[0-9a-fA-F]{2}){2,4}|#[0-9a-fA-F]{3}|(?:rgba?)\\((?:\\d+%?(?:deg|rad|grad|turn)?(?:,|\\s)+){2,3}[\\s\\/]*[\\d\\.]+%?\\))";
		Regex colorRegex = new Regex(HtmlColorPattern);
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			return (destinationType == typeof(Color[])) || base.CanConvertTo(context, destinationType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object sourceObj) {
			if(sourceObj is string) {
				string colorString = (string)sourceObj;
				string replaceToken = "<Empty>";
				List<Color> colors = new List<Color>();
				Queue<string> matchColors = new Queue<string>();				
				MatchCollection alreadyParsedColors = colorRegex.Matches(colorString);
				// For example, "red, rgb(0, 128, 0)" becomes "red, <Empty>" and splits into "red"
				// and " <Empty>". After trimming, the placeholder is replaced by "rgb(0, 128, 0)".
				string[] colorStringsToParse = colorRegex.Replace(colorString, replaceToken).Split(',');		
				foreach(Match c in alreadyParsedColors)
					matchColors.Enqueue(c.Value);								
				for(int i = 0; i < colorStringsToParse.Length; i++) {
					Color parsedColor = Color.Empty;
					colorStringsToParse[i] = colorStringsToParse[i].Trim();
					if(colorStringsToParse[i].Equals(replaceToken)) {
						colorStringsToParse[i] = matchColors.Dequeue();						
					}
					// If TryParseColor rejects the text, ParseRGBAColor is tried on the same
					// string.
					if(!ColorUtils.TryParseColor(colorStringsToParse[i], out parsedColor)) {
						parsedColor = ColorUtils.ParseRGBAColor(colorStringsToParse[i]);
					}
					// Pieces that parse to Color.Empty are left out, so the array can be shorter
					// than the number of comma pieces.
					if(!parsedColor.Equals(Color.Empty)) {
						colors.Add(parsedColor);
					}
				}
				return colors.ToArray();
			} 
			return base.ConvertFrom(context, culture, sourceObj);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object destinationObj, Type destinationType) {
			object result = null;
			if(destinationObj is Color[]) {
				Color[] colors = (Color[])destinationObj;
				// For example, Color.FromArgb(255, 0, 128) is not named, so ColorTranslator.ToHtml
				// gives "#FF0080", which becomes "#ff0080".
				var colorStrings = colors.Select(c => c.IsNamedColor ? c.Name : c.IsKnownColor ? c.Name : ColorTranslator.ToHtml(c).ToLowerInvariant()).ToArray();
				if(destinationType == typeof(string[])) {
					result = colorStrings;
				} else {
					var colorsString = String.Join(", ", colorStrings);
					if(destinationType == typeof(InstanceDescriptor)) {
						// For InstanceDescriptor the result is a one-element string array holding
						// the joined text, not a descriptor.
						result = new string[] { colorsString };
					} else if(destinationType == typeof(string)) {
						result = colorsString;
					}
				}
			}
			// Other sources or destinations leave result null and go to the StringListConverter
			// base.
			return result ?? base.ConvertTo(context, culture, destinationObj, destinationType);
		}
	}
}
