/*
 * Builds a frozen WPF Pen from a line's graphics. The brush comes from the color string via
 * ColorConverter, the thickness straight from LineThickness, and a dash pattern is set only for
 * broken lines.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using Pathways.Elements;

namespace Pathways.UI.Converters {
	[ValueConversion(typeof(LineGraphics), typeof(Pen))]
	internal class PenConverter : IValueConverter {
		/// <summary>
		/// DashStyle lengths are multiples of the pen thickness, and a one-entry array repeats as
		/// both dash and gap, so a thickness of 2 gives 6-unit dashes with 6-unit gaps.
		/// </summary>
		private const double BrokenLineStrokeLength = 3;

		public static Pen Convert(LineGraphics graphics) {
			var pen = new Pen {
				Brush = GetBrush(graphics),
				Thickness = GetThickness(graphics),
				DashStyle = GetDashStyle(graphics)
			};
			// Freezing makes the pen immutable and shareable across threads. ColorConverter
			// returns a null brush for transparent or unrecognised colors, which leaves the pen
			// with no brush.
			return (Pen) pen.GetAsFrozen();
		}

		private static DashStyle GetDashStyle(IShapeStyleAttributes graphics) {
			return graphics.LineStyle == LineStyle.Broken ? new DashStyle(new[] { BrokenLineStrokeLength }, 0) : new DashStyle();
		}

		private static double GetThickness(IShapeStyleAttributes graphics) {
			return graphics.LineThickness;
		}

		private static Brush GetBrush(IShapeStyleAttributes graphics) {
			return ColorConverter.ConvertToBrush(graphics.Color);
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			return Convert((LineGraphics) value);
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			return null;
		}
	}
}
