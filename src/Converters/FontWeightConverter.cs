/*
 * Maps the pathway FontWeight enum to WPF FontWeights. Bold gives bold, and every other value,
 * including undefined ones, gives Normal. The alias at the top means FontWeight alone refers to
 * the pathway type, so the WPF struct is named in full; ConvertBack returns null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Pathways.Elements;
using FontWeight = Pathways.Elements.FontWeight;

namespace Pathways.UI.Converters {
	[ValueConversion(typeof(FontWeight), typeof(System.Windows.FontWeight))]
	internal class FontWeightConverter : IValueConverter {
		public static System.Windows.FontWeight Convert(FontWeight fontWeight) {
			switch (fontWeight) {
				case FontWeight.Normal:
					return FontWeights.Normal;
				case FontWeight.Bold:
					return FontWeights.Bold;
				default:
					return FontWeights.Normal;
			}
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			return Convert((FontWeight) value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			return null;
		}
	}
}
