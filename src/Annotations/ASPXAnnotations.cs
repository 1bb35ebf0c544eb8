/*
 * Declares marker attributes named after ASP.NET MVC concepts: actions, controllers, areas, views,
 * partial views, templates, master pages, model types and view location formats. None of them
 * holds logic. Each either has no state or keeps one string, given to its constructor, in a
 * property with a private setter, so any effect depends on code that reads them through
 * reflection. The AttributeUsage on each limits where it may be applied, and Inherited, where set,
 * lets it carry over to overriding members and derived classes.
 */
using System;

// ReSharper disable All

namespace Pathways.UI.Annotations {
	/// <summary>
	/// ASP.NET MVC attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
	public sealed class AspMvcActionSelectorAttribute : Attribute {
		/// <summary>
		/// Allowed on properties and parameters and carries no data, so only its presence is
		/// meaningful.
		/// </summary>
		public AspMvcActionSelectorAttribute() {
		}
	}

	/// <summary>
	/// Parameter-only; it derives from PathReferenceAttribute, as do the partial view and view
	/// attributes, so a search for that base type finds all three.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class AspMvcAreaAttribute : PathReferenceAttribute {
		public AspMvcAreaAttribute() {
		}

		/// <summary>
		/// Keeps the given string in AnonymousProperty; with no public setter, the value is fixed
		/// once the attribute instance is created.
		/// </summary>
		public AspMvcAreaAttribute([NotNull] string anonymousProperty) {
			AnonymousProperty = anonymousProperty;
		}

		[NotNull]
		public string AnonymousProperty { get; private set; }
	}

	/// <summary>
	/// ASP.NET MVC attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
	public sealed class AspMvcActionAttribute : Attribute {
		/// <summary>
		/// Unlike the area attribute, this one derives directly from Attribute and may also mark
		/// methods.
		/// </summary>
		public AspMvcActionAttribute() {
		}

		public AspMvcActionAttribute([NotNull] string anonymousProperty) {
			AnonymousProperty = anonymousProperty;
		}

		[NotNull]
		public string AnonymousProperty { get; private set; }
	}

	/// <summary>
	/// ASP.NET MVC attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
	public sealed class AspMvcControllerAttribute : Attribute {
		public AspMvcControllerAttribute() {
		}

		public AspMvcControllerAttribute([NotNull] string anonymousProperty) {
			AnonymousProperty = anonymousProperty;
		}

		[NotNull]
		public string AnonymousProperty { get; private set; }
	}

	/// <summary>
	/// ASP.NET MVC attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
	public sealed class AspMvcMasterAttribute : Attribute {
		public AspMvcMasterAttribute() {
		}
	}

	/// <summary>
	/// ASP.NET MVC attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
	public sealed class AspMvcModelTypeAttribute : Attribute {
		public AspMvcModelTypeAttribute() {
		}
	}

	/// <summary>
	/// ASP.NET MVC attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
	public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute {
		public AspMvcPartialViewAttribute() {
		}
	}

	/// <summary>
	/// ASP.NET MVC attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, Inherited = true)]
	public sealed class AspMvcSupressViewErrorAttribute : Attribute {
		/// <summary>
		/// Can mark classes as well as methods; with Inherited set, a mark on a base class is also
		/// reported for derived classes when attributes are read with inheritance.
		/// </summary>
		public AspMvcSupressViewErrorAttribute() {
		}
	}

	/// <summary>
	/// ASP.NET MVC attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
	public sealed class AspMvcDisplayTemplateAttribute : Attribute {
		public AspMvcDisplayTemplateAttribute() {
		}
	}

	/// <summary>
	/// ASP.NET MVC attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
	public sealed class AspMvcEditorTemplateAttribute : Attribute {
		public AspMvcEditorTemplateAttribute() {
		}
	}

	/// <summary>
	/// ASP.NET MVC attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
	public sealed class AspMvcTemplateAttribute : Attribute {
		public AspMvcTemplateAttribute() {
		}
	}

	/// <summary>
	/// ASP.NET MVC attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
	public sealed class AspMvcViewAttribute : PathReferenceAttribute {
		public AspMvcViewAttribute() {
		}
	}

	/// <summary>
	/// Assembly-level and repeatable, so one assembly can declare several formats; the five
	/// attributes below follow the same pattern.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class AspMvcAreaMasterLocationFormatAttribute : Attribute {
		/// <summary>
		/// The format string appears only in the attribute's declaration; the instance exposes no
		/// member holding it.
		/// </summary>
		public AspMvcAreaMasterLocationFormatAttribute(string format) {
		}
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class AspMvcAreaPartialViewLocationFormatAttribute : Attribute {
		public AspMvcAreaPartialViewLocationFormatAttribute(string format) {
		}
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class AspMvcAreaViewLocationFormatAttribute : Attribute {
		public AspMvcAreaViewLocationFormatAttribute(string format) {
		}
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class AspMvcMasterLocationFormatAttribute : Attribute {
		public AspMvcMasterLocationFormatAttribute(string format) {
		}
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class AspMvcPartialViewLocationFormatAttribute : Attribute {
		public AspMvcPartialViewLocationFormatAttribute(string format) {
		}
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class AspMvcViewLocationFormatAttribute : Attribute {
		public AspMvcViewLocationFormatAttribute(string format) {
		}
	}
}
