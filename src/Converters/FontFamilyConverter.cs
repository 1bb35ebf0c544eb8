/*
 * Converts a font family name to a WPF FontFamily and back to its Source string; the static
 * Convert can also be called directly from code without a binding.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace Pathways.UI.Converters {
	[ValueConversion(typeof(string), typeof(FontFamily))]
	internal class FontFamilyConverter : IValueConverter {
		public static FontFamily Convert(string name) {
			return new FontFamily(name);
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			return Convert((string) value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			return ((FontFamily) value).Source;
		}
	}
}
