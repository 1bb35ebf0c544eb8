using Pathways.Elements;
using Pathways.UI.Builders;
using Pathways.UI.Controls;
using Xunit;

namespace Pathways.UI.Tests
{
    public class ShapeControlBuildersCollectionTests
    {
        // Not public: xunit would need the WPF assemblies to reflect on its signature.
        private class Builder : IShapeControlBuilder
        {
            public ShapeControlBase BuildControl(IShapeElement element)
            {
                return null;
            }
        }

        [Fact]
        public void ExactTypeWinsThenTheDefaultElseNothing()
        {
            var builders = new ShapeControlBuildersCollection();
            var oval = new Builder();
            var fallback = new Builder();
            builders.RegisterControlBuilder("Oval", oval);

            Assert.Null(builders.GetBuilder("Rectangle"));

            builders.RegisterDefaultControlBuilder(fallback);
            Assert.Same(oval, builders.GetBuilder("Oval"));
            Assert.Same(fallback, builders.GetBuilder("Rectangle"));
        }

        [Fact]
        public void RegisteringAgainReplaces()
        {
            var builders = new ShapeControlBuildersCollection();
            var second = new Builder();
            var secondDefault = new Builder();
            builders.RegisterControlBuilder("Oval", new Builder());
            builders.RegisterControlBuilder("Oval", second);
            builders.RegisterDefaultControlBuilder(new Builder());
            builders.RegisterDefaultControlBuilder(secondDefault);

            Assert.Same(second, builders.GetBuilder("Oval"));
            Assert.Same(secondDefault, builders.GetBuilder("Rectangle"));
        }
    }
}
