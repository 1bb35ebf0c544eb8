/*
 * Public entry point that picks a document builder on each call: a new PathwayDocumentUiBuilder
 * for valid documents, or the empty-result variant when IsInvalid is set. Both receive the shape
 * control builders given to the constructor.
 */
using System.Collections.Generic;
using System.Windows;
using Pathways.UI.Builders;

namespace Pathways.UI {
	public class UiBuilder {
		private readonly ShapeControlBuildersCollection _shapeControlBuilders;

		public UiBuilder(ShapeControlBuildersCollection shapeControlBuilders) {
			_shapeControlBuilders = shapeControlBuilders;
		}

		public IEnumerable<FrameworkElement> BuildDocumentUi(PathwayDocument document) {
			return GetDocumentUiBuilder(document).Build(document);
		}

		private PathwayDocumentUiBuilder GetDocumentUiBuilder(PathwayDocument document) {
			if (!document.IsInvalid)
				return new PathwayDocumentUiBuilder(_shapeControlBuilders);

			return new InvalidPathwayDocumentUiBuilder(_shapeControlBuilders);
		}
	}
}
