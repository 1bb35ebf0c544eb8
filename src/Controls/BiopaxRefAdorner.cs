/*
 * Draws a small one-line label over a pathway element that lists the numbers of its Biopax
 * references, and reports a click on that label to subscribers. Mouse enter and leave on the
 * adorned element swap the label background between translucent white and green and force a
 * redraw. OnRender builds the text, picks its origin, paints a background fitted to the text, then
 * the text itself.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Pathways.Elements;
using Point = System.Windows.Point;

namespace Pathways.UI.Controls
{
    public class BiopaxRefAdorner : Adorner
    {
        private const double DefaultFontSize = 6;
        private const double MaxLabelWidth = 50;

        /// <summary>
        /// The brushes are static and shared by every adorner, so they are frozen: a frozen brush
        /// cannot change and needs no change tracking.
        /// </summary>
        private static readonly Brush HoverBackColor = (Brush)new SolidColorBrush(Color.FromRgb(179, 254, 179)).GetAsFrozen();
        private static readonly Brush DefaultBackColor = (Brush)new SolidColorBrush(Colors.White)
        {
            Opacity = 0.8
        }.GetAsFrozen();

        private static readonly SolidColorBrush DefaultFontBrush = Brushes.Navy;
        private static readonly FontFamily DefaultFontFamily = new FontFamily("Arial");
        private Brush _backColor = DefaultBackColor;
        private ICommentGroup Element { get; set; }

        public event EventHandler<ShowBiopaxReferencesEventArgs> ShowBiopaxReferences;
        protected virtual void OnShowBiopaxReferences(ShowBiopaxReferencesEventArgs e)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot leave a null to invoke.
            EventHandler<ShowBiopaxReferencesEventArgs> handler = ShowBiopaxReferences;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public BiopaxRefAdorner(ICommentGroup element, UIElement adornedElement) : base(adornedElement)
        {
            Cursor = Cursors.Help;
            Element = element;

            adornedElement.MouseEnter += AdornedElementOnMouseEnter;
            adornedElement.MouseLeave += AdornedElementOnMouseLeave;
        }

        private void AdornedElementOnMouseLeave(object sender, MouseEventArgs mouseEventArgs)
        {
            _backColor = DefaultBackColor;
            InvalidateVisual();
        }

        private void AdornedElementOnMouseEnter(object sender, MouseEventArgs mouseEventArgs)
        {
            _backColor = HoverBackColor;
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // With no element or no references nothing is drawn, so the label disappears rather
            // than showing an empty box.
            if (Element == null || Element.BiopaxRefs.Count == 0)
            {
                return;
            }

            var ft = FormatText();

            Point textOrigin = GetTextOrigin(ft);

            DrawBackground(drawingContext, ft, textOrigin);
            drawingContext.DrawText(ft, textOrigin);
        }

        private void DrawBackground(DrawingContext drawingContext, FormattedText ft, Point textOrigin)
        {
            // The highlight geometry follows the laid-out text, so the background fits the label,
            // including its ellipsis when trimmed.
            Geometry backgroundGeometry = ft.BuildHighlightGeometry(textOrigin);
            drawingContext.DrawGeometry(_backColor, null, backgroundGeometry);
        }

        private FormattedText FormatText()
        {
            return CreateFormattedText(GetReferenceNumbers());
        }

        private string GetReferenceNumbers()
        {
            // References numbered 1, 4 and 7 yield "1, 4, 7".
            return string.Join(", ", Element.BiopaxRefs.Select(r => r.Number));
        }

        private Point GetTextOrigin(FormattedText ft)
        {
            // Elements that supply their own anchor have it used as the text origin unchanged.
            if (AdornedElement is IBiopaxRefBindingPointProvider)
            {
                return ((IBiopaxRefBindingPointProvider)AdornedElement).BindingPoint;
            }

            // Otherwise, for width 100 and text 20 by 8, the origin is (90, -8), then (88, -12)
            // after the offset, so the text is centred 2 left of the right edge and its bottom
            // sits 4 above the top.
            var origin = new Point(ActualWidth - ft.Width / 2, -ft.Height);
            origin.Offset(-2, -4);
            return origin;
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);

            OnShowBiopaxReferences(new ShowBiopaxReferencesEventArgs(Element.BiopaxRefs.ToArray()));
        }

        private static FormattedText CreateFormattedText(string text)
        {
            var typeface = new Typeface(DefaultFontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);
            // The 50-unit width cap with one line and character ellipsis keeps long reference
            // lists from widening the label.
            return new FormattedText(
                text, 
                CultureInfo.CurrentCulture,
                FlowDirection.LeftToRight, 
                typeface, 
                DefaultFontSize,
                DefaultFontBrush)
            {
                MaxTextWidth = MaxLabelWidth,
                Trimming = TextTrimming.CharacterEllipsis,
                MaxLineCount = 1
            };
        }
    }

    public class ShowBiopaxReferencesEventArgs : EventArgs
    {
        public BiopaxReference[] References { get; private set; }
        public ShowBiopaxReferencesEventArgs(BiopaxReference[] references)
        {
            References = references;
        }
    }
}
