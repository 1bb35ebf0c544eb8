using System;

// ReSharper disable All

namespace Pathways.UI.Annotations {
	/// <summary>
	/// Marks an attribute whose targets count as used even where no code refers to them.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class MeansImplicitUseAttribute : Attribute {
		public MeansImplicitUseAttribute() {
		}
	}
}
