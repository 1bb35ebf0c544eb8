/*
 * Holds the settings for an arrow head as WPF dependency properties, so they can be set in XAML,
 * styled and bound. Because Geometry is the content property, a geometry written between the
 * element's tags is assigned to it directly. Defaults are an empty geometry, unfilled, anchored at
 * the origin, with a scale factor of 5. The class only stores these values and draws nothing
 * itself.
 */
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace Pathways.UI.Controls {
	[ContentProperty("Geometry")]
	public class ArrowHead : DependencyObject {
		public static readonly DependencyProperty GeometryProperty = DependencyProperty.Register("Geometry", typeof(Geometry), typeof(ArrowHead), new PropertyMetadata(Geometry.Empty));

		public Geometry Geometry {
			get { return (Geometry) GetValue(GeometryProperty); }
			set { SetValue(GeometryProperty, value); }
		}

		public static readonly DependencyProperty IsFilledProperty = DependencyProperty.Register("IsFilled", typeof(bool), typeof(ArrowHead), new PropertyMetadata(false));

		public bool IsFilled {
			get { return (bool) GetValue(IsFilledProperty); }
			set { SetValue(IsFilledProperty, value); }
		}

		public static readonly DependencyProperty AnchorPointProperty = DependencyProperty.Register("AnchorPoint", typeof(Point), typeof(ArrowHead), new PropertyMetadata(new Point(0.0, 0.0)));

		public Point AnchorPoint {
			get { return (Point) GetValue(AnchorPointProperty); }
			set { SetValue(AnchorPointProperty, value); }
		}

		public static readonly DependencyProperty ScaleFactorProperty = DependencyProperty.Register("ScaleFactor", typeof(double), typeof(ArrowHead), new PropertyMetadata(5.0));

		public double ScaleFactor {
			get { return (double) GetValue(ScaleFactorProperty); }
			set { SetValue(ScaleFactorProperty, value); }
		}
	}
}
