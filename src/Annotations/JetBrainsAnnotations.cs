using System;

// ReSharper disable All

namespace Pathways.UI.Annotations {
	/// <summary>
	/// Indicates that marked element should be localized or not
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizationRequiredAttribute : Attribute {
		/// <summary>
		/// Without an argument the attribute means localization is required, because Required is
		/// set to true.
		/// </summary>
		public LocalizationRequiredAttribute()
			: this(true) {
		}

		public LocalizationRequiredAttribute(bool required) {
			this.Required = required;
		}

		public bool Required { get; private set; }
	}

	/// <summary>
	/// Indicates that the value of marked element could never be <c>null</c>
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property)]
	public sealed class NotNullAttribute : Attribute {
	}

	/// <summary>
	/// Indicates that the function argument should be string literal and match one
	/// 	of the parameters of the caller function. For example,
	/// 	<see cref="ArgumentNullException" /> has such parameter.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class InvokerParameterNameAttribute : Attribute {
		public InvokerParameterNameAttribute() {
		}
	}

	/// <summary>
	/// Names the parameter that holds the format string. The remaining arguments of the marked
	/// method are treated as format arguments.
	/// </summary>
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method)]
	public sealed class StringFormatMethodAttribute : Attribute {
		public StringFormatMethodAttribute(string formatParameterName) {
			FormatParameterName = formatParameterName;
		}

		public string FormatParameterName { get; private set; }
	}
}
