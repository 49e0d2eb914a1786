/*
 * Defines JSON fields holding one user or a list of users; each constructor presets the type tag
 * matching the value property it carries.
 */
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.Fields
{
	public class UserField : Field
	{
		public UserField()
		{
			type = FieldValueType.user;
		}

		public UserValue user { get; set; }
	}

	public class UserValue : ItemWithID
	{
		public string lastName { get; set; }
		public string firstName { get; set; }
		public string mi { get; set; }
		/// <summary>
		/// Nullable, so a user value may carry no id.
		/// </summary>
		public uint? id { get; set; }
		public string username { get; set; }
	}

	public class UserArrayField : Field
	{
		public UserArrayField()
		{
			type = FieldValueType.userArray;
		}

		public List<UserValue> userArray { get; set; }
	}
}
