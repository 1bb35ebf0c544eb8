/*
 * Maps the pathway FontStyle enum to WPF FontStyles for one-way bindings. The using alias makes
 * the bare name FontStyle mean the pathway type, so the WPF type is written in full. Only Italic
 * yields italics; every other value gives Normal, and ConvertBack returns null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Pathways.Elements;
using FontStyle = Pathways.Elements.FontStyle;

namespace Pathways.UI.Converters {
	[ValueConversion(typeof(FontStyle), typeof(System.Windows.FontStyle))]
	internal class FontStyleConverter : IValueConverter {
		public static System.Windows.FontStyle Convert(FontStyle fontStyle) {
			switch (fontStyle) {
				case FontStyle.Normal:
					return FontStyles.Normal;
				case FontStyle.Italic:
					return FontStyles.Italic;
				default:
					return FontStyles.Normal;
			}
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			return Convert((FontStyle) value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			return null;
		}
	}
}
