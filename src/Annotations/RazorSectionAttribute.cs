/*
 * Declares a stateless marker attribute for methods and parameters, inherited by overrides.
 */
using System;

// ReSharper disable All

namespace Pathways.UI.Annotations {
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
	public sealed class RazorSectionAttribute : Attribute {
		public RazorSectionAttribute() {
		}
	}
}
