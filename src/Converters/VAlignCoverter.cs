/*
 * Maps pathway VAlign to WPF VerticalAlignment: Middle becomes Center and Bottom stays Bottom.
 * Every other value, Top included, becomes Top, and ConvertBack returns null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Pathways.Elements;

namespace Pathways.UI.Converters {
	[ValueConversion(typeof(VAlign), typeof(VerticalAlignment))]
	public class VAlignCoverter : IValueConverter {
		public static VerticalAlignment Convert(VAlign vAlign) {
			switch (vAlign) {
				case VAlign.Middle:
					return VerticalAlignment.Center;
				case VAlign.Bottom:
					return VerticalAlignment.Bottom;
				default:
					return VerticalAlignment.Top;
			}
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			return Convert((VAlign) value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			return null;
		}
	}
}
