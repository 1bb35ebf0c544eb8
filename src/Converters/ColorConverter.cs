using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using System.Text.RegularExpressions;

namespace Pathways.UI.Converters {
	[ValueConversion(typeof(string), typeof(Brush))]
	public class ColorConverter : IValueConverter {
		private static Color ConvertToColor(string color) {
			// In GPML Old Skool, these colors were just hexadecimal numbers that omitted the #
			// That doesn't jive with the way things are done in WPF, and requires this
			// inner helper method to handle. This uses the lim-net regular expression from
			// stackoverflow.com/q/3834501.
			if (IsHexColor(color)) {
				return ConvertFromHexColor(color);
			}

			// Names are compared case-insensitively. A name not listed below falls through to
			// Transparent.
			return ConvertFromNamedColor(color);
		}

		private static bool IsHexColor(string color) {
			// Accepts six or more hex digits spanning the whole string; shorter ones are read as a
			// name. The \Z anchor also allows a single trailing newline.
			return Regex.IsMatch(color, @"\A\b[0-9a-fA-F]{6,}\b\Z");
		}

		private static Color ConvertFromHexColor(string color) {
			// Needs at least six hex digits, and anything after the sixth is ignored. For example,
			// "FF8000" gives red 255, green 128 and blue 0.
			var red = byte.Parse(color.Substring(0, 2), NumberStyles.HexNumber);
			var green = byte.Parse(color.Substring(2, 2), NumberStyles.HexNumber);
			var blue = byte.Parse(color.Substring(4, 2), NumberStyles.HexNumber);
			// FromRgb sets alpha to 255, so a hex colour never compares equal to
			// Colors.Transparent.
			return Color.FromRgb(red, green, blue);
		}

		private static Color ConvertFromNamedColor(string color) {
			switch (color.ToLowerInvariant()) {
				case "aqua":
					return Colors.Aqua;
				case "black":
					return Colors.Black;
				case "blue":
					return Colors.Blue;
				case "fuchsia":
					return Colors.Fuchsia;
				case "gray":
					return Colors.Gray;
				case "green":
					return Colors.Green;
				case "lime":
					return Colors.Lime;
				case "maroon":
					return Colors.Maroon;
				case "navy":
					return Colors.Navy;
				case "olive":
					return Colors.Olive;
				case "purple":
					return Colors.Purple;
				case "red":
					return Colors.Red;
				case "silver":
					return Colors.Silver;
				case "teal":
					return Colors.Teal;
				case "transparent":
					return Colors.Transparent;
				case "white":
					return Colors.White;
				case "yellow":
					return Colors.Yellow;
				default:
					return Colors.Transparent;
			}
		}

		public static Brush ConvertToBrush(string color) {
			var brushColor = ConvertToColor(color);
			// Transparent, whether named or unknown, yields a null brush so nothing is painted.
			// Other brushes are frozen, which makes them read-only and shareable between elements
			// and threads.
			return brushColor == Colors.Transparent ? null : (Brush) new SolidColorBrush(brushColor).GetAsFrozen();
		}

		public object Convert(object value, Type targetType, object parameter,
			CultureInfo culture) {
			return ConvertToBrush((string) value);
		}

		public object ConvertBack(object value, Type targetType, object parameter,
			CultureInfo culture) {
			// We'll never need to go from a color back to the XAML, right?
			return null;
		}
	}
}
