using System.Collections.Generic;
using PELROBEXDotNetCore.Fields;

namespace PELROBEXDotNetCore.Security
{
    /// <summary>
    /// Field restrictions indexed by item type (entity plus subtype) and then by field ID.
    /// </summary>
    public class DALRINORFieldSecurityLookup : ITTFieldSecurityLookup
    {
        /// <summary>
        /// Maps a tuple of type ID and field ID to the field security.
        /// </summary>
        private readonly Dictionary<DALRINORTypeIdentifier, Dictionary<int, DALRINORFieldSecurity>> typeToSecurityIndex = new Dictionary<DALRINORTypeIdentifier, Dictionary<int, DALRINORFieldSecurity>>();

        /// <summary>
        /// A null subtype stores the entries under subtype 0, the entity-wide entry.
        /// </summary>
        public void AddFieldSecurities(IEnumerable<DALRINORJsonFieldSecurity> fieldSecurities, Constants.RecordID subType = null)
        {
            subType = subType ?? Constants.RecordID.NOT_SET_RECORD_ID;
            foreach (var jsonFieldSecurity in fieldSecurities)
            {
                var fieldSecurity = new DALRINORFieldSecurity()
                {
                    CompositeFieldIdentifier = jsonFieldSecurity.GetCompositeFieldIdentifier(),
                    SubType = subType
                };

                // Each JSON entry carries one mode, so several entries for the same field are
                // merged by the index below.
                fieldSecurity.SetRestriction(jsonFieldSecurity.mode, jsonFieldSecurity.restriction);
                AddFieldSecurityToFieldSecurityIndex(fieldSecurity);
            }
        }

        /// <summary> Adds a single user field security object to the field security lookup dictionary </summary>
        /// <returns>The merged user field security.</returns>
        public DALRINORFieldSecurity AddFieldSecurityToFieldSecurityIndex(DALRINORFieldSecurity fieldSecurity)
        {
            // Keyed by entity and subtype, so each subtype keeps its own field table.
            DALRINORTypeIdentifier identifier = fieldSecurity.ParentTypeIdentifier;
            if (!this.typeToSecurityIndex.TryGetValue(identifier, out var securityDictionary))
            {
                securityDictionary = new Dictionary<int, DALRINORFieldSecurity>();
                this.typeToSecurityIndex.Add(identifier, securityDictionary);
            }

            // The first entry for a field is stored as is; later ones merge their modes into it,
            // with the last value for a mode winning.
            if (!securityDictionary.TryGetValue(fieldSecurity.CompositeFieldIdentifier.Id, out var existingUserFieldSecurity))
            {
                existingUserFieldSecurity = fieldSecurity;
                securityDictionary.Add(fieldSecurity.CompositeFieldIdentifier.Id, existingUserFieldSecurity);
            }
            else
            {
                existingUserFieldSecurity.MergeRestrictions(fieldSecurity);
            }

            return existingUserFieldSecurity;
        }

        /// <summary> Gets the field security associated with the specified entity field for the user </summary>
        /// <param name="fieldIdentifier">Composite field identifier</param>
        /// <param name="subType">Subtype to use if the entity has multiple types</param>
        public DALRINORFieldSecurity GetFieldSecurity(DALRINORCompositeFieldIdentifier fieldIdentifier, Constants.RecordID subType = null)
        {
            DALRINORFieldSecurity fieldSecurity = null;
            subType = subType ?? Constants.RecordID.NOT_SET_RECORD_ID;
            // A null subtype is looked up as subtype 0.
            DALRINORTypeIdentifier identifier = new DALRINORTypeIdentifier(fieldIdentifier.EntityType, subType);

            // When the type has a table but not this field, the result is null and there is no
            // fallback to subtype 0.
            if (typeToSecurityIndex.TryGetValue(identifier, out var securityDictionary))
            {
                securityDictionary.TryGetValue(fieldIdentifier.Id, out fieldSecurity);
            }
            else if (identifier.SubtypeID != Constants.RecordID.NOT_SET_RECORD_ID)
            {
                // Falls back to the entity-wide subtype 0 only when the subtype has no table at
                // all; this recurses at most once.
                fieldSecurity = GetFieldSecurity(fieldIdentifier);
            }

            return fieldSecurity;
        }

        /// <summary> Gets the field security associated with the specified entity field for the user </summary>
        /// <param name="entityType">Which entity table this field is for</param>
        /// <param name="fieldID">PELROBEX field ID</param>
        /// <param name="subType">Subtype to use if the entity has multiple types</param>
        public DALRINORFieldSecurity GetFieldSecurity(TableID entityType, int fieldID, Constants.RecordID subType = null)
        {
            return GetFieldSecurity(new DALRINORCompositeFieldIdentifier(entityType, fieldID), subType);
        }

        /// <summary> Gets the field security restriction associated with the specified entity field for the user </summary>
        /// <param name="fieldIdentifier">Composite field identifier</param>
        /// <param name="subType">Subtype to use if the entity has multiple types</param>
        public DALRINORFieldSecurityRestriction GetRestriction(DALRINORFieldSecurityMode securityMode, DALRINORCompositeFieldIdentifier fieldIdentifier, Constants.RecordID subType = null)
        {
            // Both a missing security entry and a missing mode give DefaultRestriction
            // (ReadWrite).
            return GetFieldSecurity(fieldIdentifier, subType)?.GetRestriction(securityMode) ?? DALRINORFieldSecurity.DefaultRestriction;
        }

        /// <summary> Iterates the subtypes in this lookup and finds the lowest restriction.
        /// This is used to check if a user can edit/view a given field on the UI layer. </summary>
        public DALRINORFieldSecurityRestriction GetLowestRestrictionOverSubtypes(DALRINORFieldSecurityMode securityMode, DALRINORCompositeFieldIdentifier fieldIdentifier)
        {
            // Stays null until a type of this entity is seen, so that case can be told apart from
            // a real restriction.
            DALRINORFieldSecurityRestriction? retVal = null;

            foreach (var typeSecurityMap in this.typeToSecurityIndex)
            {
                var typeIdentifier = typeSecurityMap.Key;
                if (typeIdentifier.EntityType == fieldIdentifier.EntityType)
                {
                    // The subtype lookup applies the usual fallback to subtype 0 and the default,
                    // so each indexed subtype yields a value.
                    var restriction = GetRestriction(securityMode, fieldIdentifier, typeIdentifier.SubtypeID);
                    // Smaller enum values count as "lower"; the least of them across all subtypes
                    // is kept.
                    if (retVal == null || restriction < retVal)
                    {
                        retVal = restriction;
                    }
                }
            }

            // An entity with no indexed types is treated as fully editable.
            return retVal ?? DALRINORFieldSecurityRestriction.ReadWrite;
        }

        public bool CanUserEditFieldAnySubtype(DALRINORFieldSecurityMode securityMode, DALRINORCompositeFieldIdentifier fieldIdentifier)
        {
            // Editable only when the least value over all subtypes is exactly ReadWrite.
            return GetLowestRestrictionOverSubtypes(securityMode, fieldIdentifier) == DALRINORFieldSecurityRestriction.ReadWrite;
        }

        public bool CanUserViewFieldAnySubtype(DALRINORFieldSecurityMode securityMode, DALRINORCompositeFieldIdentifier fieldIdentifier)
        {
            // Viewable when the least value over subtypes is ViewOnly or below in enum order.
            return GetLowestRestrictionOverSubtypes(securityMode, fieldIdentifier) <= DALRINORFieldSecurityRestriction.ViewOnly;
        }

        /// <summary>Returns whether in the specified mode the user can view the field.</summary>
        public bool CanUserViewField(DALRINORFieldSecurityMode securityMode, DALRINORCompositeFieldIdentifier fieldIdentifier, Constants.RecordID subType = null)
        {
            // Viewing is allowed for any restriction at or below ViewOnly in enum order.
            return GetRestriction(securityMode, fieldIdentifier, subType) <= DALRINORFieldSecurityRestriction.ViewOnly;
        }

        /// <summary>Returns whether in the specified mode the user can edit the field.</summary>
        public bool CanUserEditField(DALRINORFieldSecurityMode securityMode, DALRINORCompositeFieldIdentifier fieldIdentifier, Constants.RecordID subType = null)
        {
            // Compares with <= ReadWrite; how that relates to ViewOnly rests on the enum order.
            return GetRestriction(securityMode, fieldIdentifier, subType) <= DALRINORFieldSecurityRestriction.ReadWrite;
        }
    }
}
