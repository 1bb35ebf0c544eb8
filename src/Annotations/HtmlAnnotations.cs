/*
 * Declares two attributes for marking properties, parameters and fields with an HTML-related name,
 * each kept in a read-only Name property. HtmlAttributeValueAttribute has no parameterless
 * constructor, so a name must always be supplied when applying it.
 */
using System;

// ReSharper disable All

namespace Pathways.UI.Annotations {
	/// <summary>
	/// Razor attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.Field, Inherited = true)]
	public sealed class HtmlElementAttributesAttribute : Attribute {
		public HtmlElementAttributesAttribute() {
		}

		public HtmlElementAttributesAttribute([NotNull] string name) {
			Name = name;
		}

		[NotNull]
		public string Name { get; private set; }
	}

	/// <summary>
	/// Razor attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.Field, Inherited = true)]
	public sealed class HtmlAttributeValueAttribute : Attribute {
		public HtmlAttributeValueAttribute([NotNull] string name) {
			Name = name;
		}

		[NotNull]
		public string Name { get; private set; }
	}
}
