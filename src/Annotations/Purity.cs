using System;

// ReSharper disable All

namespace Pathways.UI.Annotations {
	/// <summary>
	/// Indicates that parameter is regular delegate or lambda which is immediately called
	/// 	within the function's invokation (like LINQ's FirstOrDefault)
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
	public sealed class InstantHandleAttribute : Attribute {
		public InstantHandleAttribute() {
		}
	}

	/// <summary>
	/// Indicates that method has no visible side effects; IOW it just returns value.
	/// Calls of pure methods could be removed if their return value is not used.
	/// ReSharper provides inspection to detect unused invokation results of such methods.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method, Inherited = true)]
	public sealed class PureAttribute : Attribute {
		/// <summary>
		/// Marker only, carrying no data. Inherited = true lets reflection with inheritance turned
		/// on find it on overriding methods as well.
		/// </summary>
		public PureAttribute() {
		}
	}
}
