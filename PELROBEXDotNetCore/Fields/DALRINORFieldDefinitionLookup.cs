/*
 * Indexes a list of field definitions by table and code, by composite identifier and by table and
 * label, and filters that list on demand. Reindex runs once, in the constructor, and indexes only
 * fields that are not deleted. The single-result lookups return null when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldDefinitionLookup : ITTFieldDefinitionLookup
    {
        /// <summary>
        /// Held by reference, not copied: GetFieldDefinitions reads the list live, while the three
        /// indexes reflect its contents at construction.
        /// </summary>
        private readonly List<DALRINORFieldDefinition> fieldDefinitions;

        /// <summary>
        /// Keys compare codes in normalized form, so a lookup with "%abc%" finds a field whose code
        /// was given as "ABC".
        /// </summary>
        private readonly Dictionary<(TableID entityType, DALRINORFieldCode code), DALRINORFieldDefinition> fieldCodeIndex = new Dictionary<(TableID entityType, DALRINORFieldCode code), DALRINORFieldDefinition>();
        private readonly Dictionary<DALRINORCompositeFieldIdentifier, DALRINORFieldDefinition> fieldIDIndex = new Dictionary<DALRINORCompositeFieldIdentifier, DALRINORFieldDefinition>();
        /// <summary>
        /// Keys hold the label in lower case; if two fields of one table share a label, the first
        /// in list order is kept.
        /// </summary>
        private readonly Dictionary<(TableID entityType, string name), DALRINORFieldDefinition> fieldNameIndex = new Dictionary<(TableID entityType, string name), DALRINORFieldDefinition>();

        public DALRINORFieldDefinitionLookup(List<DALRINORFieldDefinition> fieldDefinitions)
        {
            this.fieldDefinitions = fieldDefinitions;

            Reindex();
        }

        public DALRINORFieldDefinition GetFieldDefinition(TableID entityType, DALRINORFieldCode fieldCode)
        {
            fieldCodeIndex.TryGetValue((entityType, fieldCode), out DALRINORFieldDefinition result);
            return result;
        }

        public DALRINORFieldDefinition GetFieldDefinition(DALRINORCompositeFieldIdentifier fieldIdentifier)
        {
            fieldIDIndex.TryGetValue(fieldIdentifier, out DALRINORFieldDefinition result);
            return result;
        }

        public DALRINORFieldDefinition GetFieldDefinition(TableID entityType, string fieldCode)
        {
            // The string goes through DALRINORFieldCode, so percent signs and case do not matter.
            return GetFieldDefinition(entityType, new DALRINORFieldCode(fieldCode));
        }

        /// <summary>
        /// Tries the string as a code first and then as a label, so a field labelled "Status" with
        /// a different code is found only by the second step.
        /// </summary>
        public DALRINORFieldDefinition GetFieldDefinitionByCodeOrName(TableID entityType, string fieldNameOrCode)
        {
            var result = GetFieldDefinition(entityType, fieldNameOrCode);
            if (result == null)
            {
                result = GetFieldDefinitionByName(entityType, fieldNameOrCode);
            }
            return result;
        }

        public DALRINORFieldDefinition GetFieldDefinitionByName(TableID entityType, string fieldName)
        {
            // Lower-cases the argument to match the stored keys, so the search ignores case; a
            // null name throws.
            fieldNameIndex.TryGetValue((entityType, fieldName.ToLower()), out DALRINORFieldDefinition result);
            return result;
        }

        public IEnumerable<DALRINORFieldDefinition> GetFieldDefinitions(DALRINORFieldDefinitionFilter fieldFilter)
        {
            // Deleted fields are left out, as in every other lookup; the filter decides the rest.
            return this.fieldDefinitions
                .Where(fieldDefinition => !fieldDefinition.IsDeleted && fieldFilter.DoesFieldPassFilter(fieldDefinition));
        }

        private void Reindex()
        {
            this.fieldCodeIndex.Clear();
            this.fieldIDIndex.Clear();
            this.fieldNameIndex.Clear();

            var notDeletedFields = this.fieldDefinitions.Where(x => !x.IsDeleted);

            foreach (var field in notDeletedFields)
            {
                // Dictionary.Add throws ArgumentException if two fields that are not deleted share
                // a table and code, or share an identifier, so such a list cannot be loaded.
                this.fieldCodeIndex.Add((field.FieldID.EntityType, field.FieldCode), field);
                this.fieldIDIndex.Add(field.FieldID, field);

                if (!this.fieldNameIndex.ContainsKey((field.FieldID.EntityType, field.Label.ToLower())))
                {
                    // There can be cases where PELROBEX will have two different fields with the same name (e.g. Defects - tlkpDefect.Cause)
                    this.fieldNameIndex.Add((field.FieldID.EntityType, field.Label.ToLower()), field);
                }
            }
        }
    }
}
