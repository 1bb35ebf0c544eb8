/*
 * Maps the pathway Align value to a WPF HorizontalAlignment for one-way bindings. Left and Right
 * map directly, and any other value, including undefined enum numbers, becomes Center; ConvertBack
 * always returns null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Pathways.Elements;

namespace Pathways.UI.Converters {
	[ValueConversion(typeof(Align), typeof(HorizontalAlignment))]
	public class AlignConverter : IValueConverter {
		public static HorizontalAlignment Convert(Align align) {
			switch (align) {
				case Align.Left:
					return HorizontalAlignment.Left;
				case Align.Right:
					return HorizontalAlignment.Right;
				default:
					return HorizontalAlignment.Center;
			}
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			// Unboxing a null binding value here throws rather than falling to the default case.
			return Convert((Align) value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			return null;
		}
	}
}
