/*
 * Wraps a field code so that every way of setting it stores one normalized form, with the outer
 * percent signs trimmed and letters upper-cased. Equality, hashing and both string conversions use
 * that stored form, so "%abc%", "abc" and "ABC" are the same code.
 */
using System;
using System.Collections.Generic;

namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldCode
    {
        private string fieldCode;

        public DALRINORFieldCode() { }

        public DALRINORFieldCode(string fieldCode)
        {
            this.FieldCodeWithoutDelimiters = fieldCode;
        }

        public string FieldCode
        {
            // Adds the delimiters back on read, so a code set as "%abc%" returns "%ABC%" here.
            get => "%" + this.fieldCode + "%";
            set => this.FieldCodeWithoutDelimiters = value;
        }

        public string FieldCodeWithoutDelimiters
        {
            get => this.fieldCode;
            // Trim removes every leading and trailing percent sign, so "%%x%" stores "X"; ToUpper
            // follows the current culture.
            set => this.fieldCode = value.Trim('%').ToUpper();
        }

        /// <summary>
        /// Converting a null DALRINORFieldCode to string throws.
        /// </summary>
        public static implicit operator string(DALRINORFieldCode fieldCode)
        {
            return fieldCode.FieldCodeWithoutDelimiters;
        }

        public static implicit operator DALRINORFieldCode(string fieldCode)
        {
            return new DALRINORFieldCode(fieldCode);
        }

        public override bool Equals(object obj)
        {
            return obj is DALRINORFieldCode code &&
                   this.FieldCodeWithoutDelimiters == code.FieldCodeWithoutDelimiters;
        }

        public override int GetHashCode()
        {
            return 522247350 + EqualityComparer<string>.Default.GetHashCode(this.FieldCodeWithoutDelimiters);
        }

        public override string ToString()
        {
            return this.FieldCodeWithoutDelimiters;
        }
    }
}
