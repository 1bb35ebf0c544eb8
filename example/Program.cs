using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Pathways.Elements;
using Pathways.UI.Builders;
using Pathways.UI.Controls;
using GroupStyle = Pathways.Elements.GroupStyle;
using Label = Pathways.Elements.Label;
using Point = Pathways.Elements.Point;
using Shape = System.Windows.Shapes.Shape;

namespace Pathways.UI.Example
{
    /// <summary>
    /// The caller's shape control: a rectangle for every shape type.
    /// </summary>
    internal class RectangleControl : ShapeControlBase
    {
        public RectangleControl(IShapeElement element) : base(element)
        {
        }

        protected override Shape CreateShape(IGraphics graphics)
        {
            return new System.Windows.Shapes.Rectangle();
        }
    }

    internal class RectangleControlBuilder : IShapeControlBuilder
    {
        public ShapeControlBase BuildControl(IShapeElement element)
        {
            return new RectangleControl(element);
        }
    }

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var application = new Application();

            var shapeControlBuilders = new ShapeControlBuildersCollection();
            shapeControlBuilders.RegisterDefaultControlBuilder(new RectangleControlBuilder());

            var glucose = Node("glucose", "Glucose", 100, 90);
            glucose.BiopaxRefs.Add(new BiopaxReference { Number = 1 });
            PathwayDocument document = CreateDocument(glucose, Node("g6p", "Glucose-6-P", 320, 150));

            var canvas = new Canvas();
            FrameworkElement glucoseControl = null;
            foreach (FrameworkElement control in new UiBuilder(shapeControlBuilders).BuildDocumentUi(document))
            {
                canvas.Children.Add(control);
                if (((IPathwayControl) control).Element == glucose)
                {
                    glucoseControl = control;
                }
            }

            var window = new Window { Title = "Pathways.UI example", Width = 460, Height = 340, Content = canvas };
            window.Loaded += (sender, e) =>
            {
                var adorner = new BiopaxRefAdorner(glucose, glucoseControl);
                adorner.ShowBiopaxReferences += (s, args) =>
                    MessageBox.Show("References: " + string.Join(", ", args.References.Select(r => r.Number)));
                AdornerLayer.GetAdornerLayer(glucoseControl).Add(adorner);
            };
            application.Run(window);
        }

        private static DataNode Node(string graphId, string text, double centerX, double centerY)
        {
            var node = new DataNode { GraphId = graphId, TextLabel = text };
            node.Graphics.CenterX = centerX;
            node.Graphics.CenterY = centerY;
            node.Graphics.Width = 90;
            node.Graphics.Height = 30;
            node.Graphics.ZIndex = 1;
            return node;
        }

        private static PathwayDocument CreateDocument(DataNode from, DataNode to)
        {
            var label = new Label { GraphId = "title", TextLabel = "Glycolysis" };
            label.Graphics.CenterX = 210;
            label.Graphics.CenterY = 30;
            label.Graphics.Width = 120;
            label.Graphics.Height = 20;

            var group = new Group { GraphId = "group", Left = 40, Top = 60, Width = 340, Height = 120, Style = GroupStyle.Complex };

            var interaction = new Interaction { GraphId = "phosphorylation" };
            interaction.Graphics.ConnectorType = "Elbow";
            interaction.Graphics.Points.Add(new Point(145, 90) { RelX = 1, RelXSpecified = true, RelYSpecified = true });
            interaction.Graphics.Points.Add(new Point(275, 150) { RelX = -1, RelXSpecified = true, RelYSpecified = true, ArrowHead = "Arrow" });

            var line = new GraphicalLine { GraphId = "inhibition" };
            line.Graphics.ConnectorType = "Curved";
            line.Graphics.Points.Add(new Point(100, 220));
            line.Graphics.Points.Add(new Point(320, 280) { ArrowHead = "TBar" });

            var document = new PathwayDocument();
            document.ChildElements.AddRange(new IPathwayElement[] { group, from, to, label, interaction, line });
            return document;
        }
    }
}
