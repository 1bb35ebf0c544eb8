/*
 * Turns a rotation string into degrees for WPF: numeric text is read as radians and converted,
 * while the words Right, Bottom and Left map to 90, 180 and 270. ConvertBack turns degrees back
 * into an invariant radian string.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Pathways.UI.Converters {
	[ValueConversion(typeof(string), typeof(double))]
	public class RotationConverter : IValueConverter {
		public static double Convert(string rotation) {
			double radians;
			// Parsing uses the invariant culture, so "1.5708" is read the same on any locale and
			// gives about 90 degrees.
			if (double.TryParse(rotation, NumberStyles.Float, CultureInfo.InvariantCulture, out radians)) {
				return RadiansToDegrees(radians);
			}

			// Matching is case-sensitive: "right" or any unknown word falls to the default of 0.
			switch (rotation) {
				case "Right":
					return 90;
				case "Bottom":
					return 180;
				case "Left":
					return 270;
				default:
					return 0;
			}
		}

		private static double RadiansToDegrees(double angle) {
			return angle * (180.0 / Math.PI);
		}

		public object Convert(object value, Type targetType, object parameter,
			CultureInfo culture) {
			return Convert((string) value);
		}

		public object ConvertBack(object value, Type targetType, object parameter,
			CultureInfo culture) {
			return ((double) value * (Math.PI / 180.0)).ToString(CultureInfo.InvariantCulture);
		}
	}
}
