/*
 * Used by UiBuilder for documents marked invalid. It builds the same builder table through the
 * base constructor, but Build returns an empty sequence, so nothing from such a document is shown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Pathways;
using Pathways.UI.Builders;

namespace Pathways.UI {
	internal class InvalidPathwayDocumentUiBuilder : PathwayDocumentUiBuilder {
		public InvalidPathwayDocumentUiBuilder(ShapeControlBuildersCollection shapeControlBuilders) : base(shapeControlBuilders) {
		}

		public override IEnumerable<FrameworkElement> Build(PathwayDocument document) {
			return Enumerable.Empty<FrameworkElement>();
		}
	}
}
