/*
 * Converts an integer font size to a double for display and rounds a double back up to an int, so
 * 10.2 becomes 11.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Pathways.UI.Converters {
	[ValueConversion(typeof(int), typeof(double))]
	public class FontSizeConverter : IValueConverter {
		public static double Convert(int size) {
			double newSize;
			// An int written with the invariant culture parses back to the same number, so 12
			// becomes 12.0 and Ceiling leaves it unchanged.
			if (double.TryParse(size.ToString(CultureInfo.InvariantCulture), out newSize)) {
				return Math.Ceiling(newSize);
			}

			return 10.0;
		}

		public object Convert(object value, Type targetType, object parameter,
			CultureInfo culture) {
			return Convert((int) value);
		}

		public object ConvertBack(object value, Type targetType, object parameter,
			CultureInfo culture) {
			return (int) Math.Ceiling((double) value);
		}
	}
}
