/*
 * Declares attribute types and two flag enums that act as markers on other code, such as
 * NotifyPropertyChangedInvocator on DirectoryEntry.OnPropertyChanged. Only three of the attributes
 * keep data: a bool, a parameter name, or a one-element type array, each set once in the
 * constructor. The rest have empty constructors, and PublicAPIAttribute discards its comment
 * argument.
 */
using System;

// ReSharper disable CheckNamespace
// ReSharper disable InconsistentNaming
// ReSharper disable UnusedMember.Global
namespace DirectoryToClipboard.Annotations
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	public sealed class LocalizationRequiredAttribute : Attribute
	{
		/// <summary>
		/// Chains to the bool constructor, so an attribute written without arguments has Required
		/// set to true.
		/// </summary>
		public LocalizationRequiredAttribute() : this(true)
		{
		}

		public LocalizationRequiredAttribute(bool required)
		{
			Required = required;
		}

		[UsedImplicitly]
		public bool Required { get; private set; }

		public override bool Equals(object obj)
		{
			var attribute = obj as LocalizationRequiredAttribute;
			// Two instances are equal exactly when both are LocalizationRequiredAttribute with the
			// same Required; null or any other type gives false.
			return attribute != null && attribute.Required == Required;
		}

		public override int GetHashCode()
		{
			// The hash comes from Attribute's own implementation, not from Required.
			return base.GetHashCode();
		}
	}

	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
	public sealed class StringFormatMethodAttribute : Attribute
	{
		public StringFormatMethodAttribute(string formatParameterName)
		{
			FormatParameterName = formatParameterName;
		}

		[UsedImplicitly]
		public string FormatParameterName { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
	public sealed class InvokerParameterNameAttribute : Attribute
	{
		public InvokerParameterNameAttribute()
		{
		}
	}

	/// <summary>
	/// AllowMultiple lets a class carry several of these, and the type marks itself with
	/// BaseTypeRequired naming Attribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	[BaseTypeRequired(typeof (Attribute))]
	public sealed class BaseTypeRequiredAttribute : Attribute
	{
		public BaseTypeRequiredAttribute(Type baseType)
		{
			// The single constructor argument is wrapped in a one-element array, so BaseTypes
			// always has length one here.
			BaseTypes = new[] {baseType};
		}

		public Type[] BaseTypes { get; private set; }
	}

	[MeansImplicitUse]
	public sealed class PublicAPIAttribute : Attribute
	{
		public PublicAPIAttribute()
		{
		}

		public PublicAPIAttribute(string comment)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
	public sealed class InstantHandleAttribute : Attribute
	{
		public InstantHandleAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Method, Inherited = true)]
	public sealed class PureAttribute : Attribute
	{
		public PureAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class AspMvcMasterAttribute : Attribute
	{
		public AspMvcMasterAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class AspMvcModelTypeAttribute : Attribute
	{
		public AspMvcModelTypeAttribute()
		{
		}
	}

	/// <summary>
	/// Derives from PathReferenceAttribute, so a lookup by that base type also matches this one.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
	public sealed class AspMvcPartialViewAttribute : PathReferenceAttribute
	{
		public AspMvcPartialViewAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
	public sealed class AspMvcSupressViewErrorAttribute : Attribute
	{
		public AspMvcSupressViewErrorAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class AspMvcDisplayTemplateAttribute : Attribute
	{
		public AspMvcDisplayTemplateAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class AspMvcEditorTemplateAttribute : Attribute
	{
		public AspMvcEditorTemplateAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
	public sealed class AspMvcViewAttribute : PathReferenceAttribute
	{
		public AspMvcViewAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
	public sealed class AspMvcActionSelectorAttribute : Attribute
	{
		public AspMvcActionSelectorAttribute()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
	public sealed class RazorSectionAttribute : Attribute
	{
		public RazorSectionAttribute()
		{
		}
	}

	/// <summary>
	/// Without an AttributeUsage, the defaults apply: any target, one instance per target,
	/// inherited.
	/// </summary>
	public sealed class UsedImplicitlyAttribute : Attribute
	{
		public UsedImplicitlyAttribute()
		{
		}
	}

	public sealed class MeansImplicitUseAttribute : Attribute
	{
		public MeansImplicitUseAttribute()
		{
		}
	}

	/// <summary>
	/// Unsealed, and AspMvcPartialViewAttribute and AspMvcViewAttribute derive from it.
	/// </summary>
	public class PathReferenceAttribute : Attribute
	{
		public PathReferenceAttribute()
		{
		}
	}

	public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
	{
		public NotifyPropertyChangedInvocatorAttribute()
		{
		}
	}

	[Flags]
	public enum ImplicitUseKindFlags
	{
		/// <summary>
		/// Default combines bits 1, 2 and 4 into 7; InstantiatedNoFixedConstructorSignature (8) is
		/// left out of it.
		/// </summary>
		Default = Access | Assign | InstantiatedWithFixedConstructorSignature,
		Access = 1,
		Assign = 2,
		InstantiatedWithFixedConstructorSignature = 4,
		InstantiatedNoFixedConstructorSignature = 8,
	}

	[Flags]
	public enum ImplicitUseTargetFlags
	{
		/// <summary>
		/// Default equals Itself (1), while WithMembers is 1 | 2 = 3.
		/// </summary>
		Default = Itself,
		Itself = 1,
		Members = 2,
		WithMembers = Itself | Members
	}
}
