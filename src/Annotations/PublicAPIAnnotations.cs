/*
 * Declares two marker attributes: one recording a required base type, itself marked as requiring
 * Attribute as its base, and one tagging public API with an optional comment.
 */
using System;

// ReSharper disable All

namespace Pathways.UI.Annotations {
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	[BaseTypeRequired(typeof(Attribute))]
	public sealed class BaseTypeRequiredAttribute : Attribute {
		public BaseTypeRequiredAttribute([NotNull] Type baseType) {
			BaseType = baseType;
		}

		[NotNull]
		public Type BaseType { get; private set; }
	}

	[MeansImplicitUse]
	public sealed class PublicAPIAttribute : Attribute {
		public PublicAPIAttribute() {
		}

		public PublicAPIAttribute([NotNull] string comment) {
			Comment = comment;
		}

		[NotNull]
		public string Comment { get; private set; }
	}
}
