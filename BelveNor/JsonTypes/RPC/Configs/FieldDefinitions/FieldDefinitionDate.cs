using PELROBEXDotNetCore.Fields;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// Defines a date field
	/// </summary>
	public class FieldDefinitionDate : FieldDefinition
	{
		/// <summary>Date field settings</summary>
		public FieldTypeDate date { get; set; }

		internal override TRETURN Accept<TRETURN>( ITTRPCFieldDefinitionVisitor<TRETURN> visitor )
		{
			return visitor.Visit( this );
		}
	}

	/// <summary>
	/// Defines the content that a date field can have
	/// </summary>
	public class FieldTypeDate
	{
		/// <summary>Is this field required to have a value set for a valid entity</summary>
		public bool required { get; set; }
		/// <summary>default value for this field</summary>
		public FieldTypeDateDefaultValueBase defaultValue { get; set; }
		/// <summary>includes time</summary>
		public bool includeTime { get; set; }
		/// <summary>Any overriding type settings</summary>
		public IList<FieldTypeOverrideDate> overrides { get; set; }
	}

	/// <summary>
	/// Defines a version of the date field for a possible override
	/// </summary>
	public class FieldTypeOverrideDate : FieldTypeOverrideBase
	{
		/// <summary>new default value</summary>
		public FieldTypeDateDefaultValueBase defaultValue { get; set; }
	}

	/// <summary>
	/// Base type of a default value for a date field
	/// </summary>
	[JsonConverter( typeof( CTTRPCFieldTypeDateDefaultValueConverter ) )]
	public class FieldTypeDateDefaultValueBase
	{
		/// <summary>Default value type</summary>
		public FieldTypeDateType type { get; set; }
	}

	/// <summary>
	/// A specific date/time as the default
	/// </summary>
	public class FieldTypeDateDefaultValueSpecific : FieldTypeDateDefaultValueBase
	{
		/// <summary>specific date/time</summary>
		public DateTimeOffset? specific { get; set; }
	}

	/// <summary>
	/// The default value is a relative time from now
	/// </summary>
	public class FieldTypeDateDefaultValueCurrent : FieldTypeDateDefaultValueBase
	{
		/// <summary>Current time definition</summary>
		public FieldTypeDateDefaultValueCurrentType current { get; set; }
	}

	/// <summary>
	/// The default value is the end of the a given time span based on now
	/// </summary>
	public class FieldTypeDateDefaultValueEndOf : FieldTypeDateDefaultValueBase
	{
		/// <summary>endOf time span</summary>
		public FieldTypeDateSpan endOf { get; set; }
	}

	/// <summary>
	/// The default value is the start of the a given time span based on now
	/// </summary>
	public class FieldTypeDateDefaultValueStartOf : FieldTypeDateDefaultValueBase
	{
		/// <summary>startOf time span</summary>
		public FieldTypeDateSpan startOf { get; set; }
	}

	/// <summary>
	/// The current time can have a time modifier applied, this defines that
	/// relationship
	/// </summary>
	public class FieldTypeDateDefaultValueCurrentType
	{
		/// <summary>the length of the interval</summary>
		public int interval { get; set; }
		/// <summary>the type of interval to use</summary>
		public FieldTypeDateSpan intervalType { get; set; }
	}

	#region JSON Converter

	/// <summary>
	/// A type converter for json to serialize the default value stubs for the date type fields
	/// </summary>
	public class CTTRPCFieldTypeDateDefaultValueConverter : CTTRPCAbstractJsonTypeConverter<FieldTypeDateType, FieldTypeDateDefaultValueBase>
	{
		/// <summary>
		/// What the default type should be in this setup, we are using an invalid type
		/// because it is a unique value that should never show up as a valid type
		/// from the Framework API
		/// </summary>
		public override FieldTypeDateType DefaultType
		{
			get
			{
				// Used when the JSON gives no type; no case below matches it, so the plain base
				// class is built.
				return FieldTypeDateType.invalid;
			}
		}

		/// <summary>
		/// Factory method to create a default value stub of the appropriate type based on
		/// the passed in type
		/// </summary>
		/// <param name="fieldType">Type to create a default value stub for, defaults to base class</param>
		/// <returns>A default value stub of the proper type</returns>
		public override FieldTypeDateDefaultValueBase CreateNewItemOfType( FieldTypeDateType fieldType )
		{
			// Each date type gets the subclass that holds its own value property, so its fields
			// can be filled while reading.
			FieldTypeDateDefaultValueBase newItem = null;

			switch( fieldType )
			{
				case FieldTypeDateType.current:
					newItem = new FieldTypeDateDefaultValueCurrent();
					break;
				case FieldTypeDateType.endOf:
					newItem = new FieldTypeDateDefaultValueEndOf();
					break;
				case FieldTypeDateType.startOf:
					newItem = new FieldTypeDateDefaultValueStartOf();
					break;
				case FieldTypeDateType.specific:
					newItem = new FieldTypeDateDefaultValueSpecific();
					break;
				// Unknown or invalid types fall back to the base class, which keeps only type and
				// loses any other values.
				default:
					newItem = new FieldTypeDateDefaultValueBase();
					break;
			}

			return newItem;
		}
	}
	#endregion
}
