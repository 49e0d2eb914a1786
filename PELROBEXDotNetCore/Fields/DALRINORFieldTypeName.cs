/*
 * Pairs a field type's lowercase and capitalized display names and offers shared instances for a
 * fixed set of field types. Two instances are equal when both names match, and the hash code mixes
 * both names so equal instances hash alike; ToString gives the capitalized name.
 */
using System;
using System.Collections.Generic;
namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldTypeName
    {
        public DALRINORFieldTypeName(string lowercaseName, string uppercaseName)
        {
            LowercaseName = lowercaseName;
            UppercaseName = uppercaseName;
        }

        public string LowercaseName
        {
            get;
            private set;
        }

        public string UppercaseName
        {
            get;
            private set;
        }

        /// <summary>
        /// Both strings compare ordinally, so an instance built separately with the same names
        /// equals the shared one.
        /// </summary>
        public override bool Equals(object obj)
        {
            DALRINORFieldTypeName other = obj as DALRINORFieldTypeName;
            return other != null
                && LowercaseName == other.LowercaseName
                && UppercaseName == other.UppercaseName;
        }

        /// <summary>
        /// Each step multiplies the running hash by a constant and adds one name's hash, so name
        /// order matters and a null name adds 0.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 1819498653;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(LowercaseName);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(UppercaseName);
            return hashCode;
        }

        public override string ToString()
        {
            return UppercaseName;
        }

        public static readonly DALRINORFieldTypeName Boolean = new DALRINORFieldTypeName("check box", "Check box");
        public static readonly DALRINORFieldTypeName Date = new DALRINORFieldTypeName("date", "Date");
        /// <summary>
        /// Inside this class the name DateTime refers to this field, not System.DateTime, so code
        /// here must qualify the struct.
        /// </summary>
        public static readonly DALRINORFieldTypeName DateTime = new DALRINORFieldTypeName("date/time", "Date/time");
        public static readonly DALRINORFieldTypeName Integer = new DALRINORFieldTypeName("integer", "Integer");
        public static readonly DALRINORFieldTypeName Real = new DALRINORFieldTypeName("decimal number", "Decimal number");
        public static readonly DALRINORFieldTypeName Menu = new DALRINORFieldTypeName("dropdown", "Dropdown");
        public static readonly DALRINORFieldTypeName SingleLineString = new DALRINORFieldTypeName("string", "String");
        public static readonly DALRINORFieldTypeName MultiLineString = new DALRINORFieldTypeName("multi-line text", "Multi-line text");
        public static readonly DALRINORFieldTypeName StateAttribute = new DALRINORFieldTypeName("state attribute", "State attribute");
        public static readonly DALRINORFieldTypeName Calculated = new DALRINORFieldTypeName("calculated", "Calculated");
    }
}
