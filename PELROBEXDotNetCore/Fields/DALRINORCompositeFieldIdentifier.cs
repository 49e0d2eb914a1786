/*
 * Identifies a field by table and numeric ID, with a name used only in ToString. Equality, both
 * operators and the hash use EntityType and Id alone, so two identifiers that differ only in
 * NameForLogging are equal and share a dictionary key.
 */
using System;
using System.Collections.Generic;

namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORCompositeFieldIdentifier
    {
        public string NameForLogging { get; set; } = string.Empty;

        /// <summary>
        /// Builds the invalid identifier: INVALID_TABLE_ID with Id -1, the value of
        /// InvalidCompositeFieldID.
        /// </summary>
        public DALRINORCompositeFieldIdentifier()
        {
            EntityType = TableID.INVALID_TABLE_ID;
            Id = InvalidCompositeFieldID;
        }

        public DALRINORCompositeFieldIdentifier(TableID entityType, int id) : this(entityType, id, string.Empty) { }

        public DALRINORCompositeFieldIdentifier(TableID entityType, int id, string name)
        {
            this.EntityType = entityType;
            this.Id = id;
            this.NameForLogging = name;
        }

        public TableID EntityType { get; set; }
        public int Id { get; set; }

        public static bool operator ==(DALRINORCompositeFieldIdentifier iD1, DALRINORCompositeFieldIdentifier iD2)
        {
            // EqualityComparer Default checks for null before calling Equals, so two nulls are
            // equal and a null against an instance is not.
            return EqualityComparer<DALRINORCompositeFieldIdentifier>.Default.Equals(iD1, iD2);
        }
        public static bool operator !=(DALRINORCompositeFieldIdentifier iD1, DALRINORCompositeFieldIdentifier iD2)
        {
            return !(iD1 == iD2);
        }

        public override bool Equals(object obj)
        {
            return obj is DALRINORCompositeFieldIdentifier identifier && this.EntityType == identifier.EntityType && this.Id == identifier.Id;
        }

        /// <summary>
        /// Both inputs are settable, so changing EntityType or Id of an identifier already used as
        /// a dictionary key makes that entry unreachable.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 1311628608;
            hashCode = hashCode * -1521134295 + EntityType.GetHashCode();
            hashCode = hashCode * -1521134295 + Id.GetHashCode();
            return hashCode;
        }

        public override string ToString()
        {
            // With name Status, table Requirements and Id 7 this yields "Status (Requirements -
            // 7)".
            return $"{this.NameForLogging} ({this.EntityType.ToString()} - {this.Id})";
        }

        public const int InvalidCompositeFieldID = -1;
    }
}
