/*
 * Turns a pathway document's child elements into WPF controls by taking, for each element's type,
 * the first registered builder whose CanBuild accepts the element. The builder table is filled
 * once in the constructor. Each built control gets the element's GraphId as its tooltip. Elements
 * with no accepting builder, or whose builder returns null, are dropped, and the class passes
 * itself to each builder as its services provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Pathways;
using Pathways.Elements;
using Pathways.UI.Builders;
using DataNode = Pathways.Elements.DataNode;
using Group = Pathways.Elements.Group;
using Label = Pathways.Elements.Label;
using Shape = Pathways.Elements.Shape;

namespace Pathways.UI {
	internal class PathwayDocumentUiBuilder : IUiBuilderServicesProvider {
		/// <summary>
		/// Keys are exact runtime types, because lookup uses GetType(), so a subclass of DataNode
		/// would not match the DataNode entry.
		/// </summary>
		private Dictionary<Type, IElementUiBuilder[]> _elenentBuilders;

		private void InitializeBuilders(ShapeControlBuildersCollection shapeControlBuilders) {
			// Shared by GraphicalLine and Interaction; order matters, because the first builder
			// that accepts an element wins.
			var connectorBuilders = new IElementUiBuilder[] {
				new ElbowConnectorUiBuilder(),
				new LineConnectorUiBuilder(),
				new CurvedConnectorUiBuilder(),
			};

			_elenentBuilders = new Dictionary<Type, IElementUiBuilder[]> {
				{ typeof (DataNode), new IElementUiBuilder[] { new DataNodeUiBuilder(shapeControlBuilders) } },
				{ typeof (Shape), new IElementUiBuilder[] { new ShapeUiBuilder(shapeControlBuilders) } },
				{ typeof (Label), new IElementUiBuilder[] { new LabelUiBuilder(shapeControlBuilders) } },
				{ typeof (Group), new IElementUiBuilder[] { new GroupUiBuilder() } },
				{ typeof (GraphicalLine), connectorBuilders },
				{ typeof (Interaction), connectorBuilders },
			};
		}

		public PathwayDocumentUiBuilder(ShapeControlBuildersCollection shapeControlBuilders) {
			InitializeBuilders(shapeControlBuilders);
		}

		public virtual IEnumerable<FrameworkElement> Build(PathwayDocument document) {
			// The query is lazy: builders run only when the result is enumerated, and they run
			// again on each enumeration, creating new controls every time.
			return from child in document.ChildElements select BuildChild(child) into frameworkElement where frameworkElement != null select frameworkElement;
		}

		private FrameworkElement BuildChild(IPathwayElement child) {
			var builder = FindBuilderForElement(child);
			if (builder == null)
				return null;

			var frameworkElement = builder.Build(child, this);
			if (frameworkElement != null)
				frameworkElement.ToolTip = child.GraphId;
			return frameworkElement;
		}

		public IElementUiBuilder FindBuilderForElement(IPathwayElement element) {
			// The indexer throws KeyNotFoundException for an unregistered type. FirstOrDefault
			// yields null when no builder accepts the element, and BuildChild then skips it.
			return _elenentBuilders[element.GetType()].FirstOrDefault(b => b.CanBuild(element));
		}
	}
}
