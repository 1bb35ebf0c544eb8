using System;

// ReSharper disable All

namespace Pathways.UI.Annotations {
	/// <summary>
	/// Base of the attributes whose target names a path, such as a view or an area.
	/// </summary>
	public class PathReferenceAttribute : Attribute {
		public PathReferenceAttribute() {
		}
	}
}
