/*
 * Marks a property with the resource keys for looking up its display name and description during
 * localization, plus the table that groups them. Only one may be placed on a property, and it
 * carries over to overriding properties.
 */
using System;

namespace GlobalizedPropertyGrid
{
	/// <summary>
	/// An Attribute that may be applied to Properties to specify how they can be mapped 
	/// to a ResourceManager object for localization/globalization.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple=false, Inherited=true)]
	public class GlobalizedPropertyAttribute : System.Attribute
	{
		/// <summary>
		/// All three keys default to empty strings. The constructor sets only the name, so
		/// Description and Table are given as named arguments where the attribute is applied.
		/// </summary>
		private string resourceName="";
		private string resourceDescription="";
		private string resourceTable="";

		/// <summary>
		/// Create a GlobalizedPropertyAttribute.
		/// </summary>
		/// <remarks>The Description and Table members will be set to empty strings.</remarks>
		/// <param name="name">Value to set Name.</param>
		public GlobalizedPropertyAttribute(string name)
		{
			resourceName=name;
		}


		/// <summary>
		/// The Key in the ResourceManager's ResourceSet for this Property's Name.
		/// </summary>
		public string Name
		{
			get
			{
				return resourceName;
			}
			set
			{
				resourceName=value;
			}
		}

		/// <summary>
		/// The Key in the ResourceManager's ResourceSet for this Property's Description.
		/// </summary>
		public string Description
		{
			get
			{
				return resourceDescription;
			}
			set
			{
				resourceDescription=value;
			}
		}

		/// <summary>
		/// The Table in the ResourceManager's ResourceSet to hold this Property's descriptive attributes.
		/// </summary>
		public string Table
		{
			get
			{
				return resourceTable;
			}
			set
			{
				resourceTable=value;
			}
		}

	}
}
