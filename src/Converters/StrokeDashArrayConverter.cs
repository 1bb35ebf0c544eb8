/*
 * Turns a pathway LineStyle into a WPF stroke dash array. Solid lines get null, so they are drawn
 * without dashes, and every other style gets the supplied lengths.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Pathways.Elements;

namespace Pathways.UI.Converters {
	[ValueConversion(typeof(LineStyle), typeof(DoubleCollection), ParameterType = typeof(double))]
	internal class StrokeDashArrayConverter : IValueConverter {
		public static DoubleCollection Convert(LineStyle style, IEnumerable<double> dashes) {
			return style != LineStyle.Solid ? new DoubleCollection(dashes) : null;
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			var style = (LineStyle) value;
			// The converter parameter must be a boxed double, not a string, or this cast throws; a
			// single length repeats as both dash and gap.
			var skipLength = (double) parameter;
			return Convert(style, new[] { skipLength });
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			return null;
		}
	}
}
