/*
 * Indexes a list of requirement types by name and by subtype ID once, in the constructor, and
 * answers lookups from those indexes, returning null when nothing matches. Changes to the list, or
 * to a type's Name, after construction are not reflected in either index.
 */
using System;
using System.Collections.Generic;

namespace PELROBEXDotNetCore.RM
{
    public class DALRINORRequirementTypeLookup : ITTRequirementTypeLookup
    {
        private readonly List<DALRINORRequirementType> types;

        private readonly Dictionary<string, DALRINORRequirementType> nameToTypeIndex = new Dictionary<string, DALRINORRequirementType>();
        private readonly Dictionary<Constants.RecordID, DALRINORRequirementType> subtypeIDtoTypeIndex = new Dictionary<Constants.RecordID, DALRINORRequirementType>();

        public DALRINORRequirementTypeLookup(List<DALRINORRequirementType> requirementTypes)
        {
            this.types = requirementTypes ?? throw new ArgumentNullException("requirementTypes");

            Reindex();
        }

        public DALRINORRequirementType GetRequirementTypeByIdentifier(DALRINORTypeIdentifier typeIdentifier)
        {
            // Only SubtypeID is used; the identifier's EntityType is ignored.
            subtypeIDtoTypeIndex.TryGetValue(typeIdentifier.SubtypeID, out DALRINORRequirementType retVal);

            return retVal;
        }

        public DALRINORRequirementType GetRequirementTypeByName(string name)
        {
            // Uses the default string comparer, so matching is case-sensitive; a null name throws
            // ArgumentNullException.
            nameToTypeIndex.TryGetValue(name, out DALRINORRequirementType retVal);

            return retVal;
        }

        public IReadOnlyCollection<DALRINORRequirementType> GetRequirementTypes()
        {
            return this.types;
        }

        private void Reindex()
        {
            nameToTypeIndex.Clear();
            subtypeIDtoTypeIndex.Clear();
            foreach (var type in this.types)
            {
                // Add throws ArgumentException on a duplicate name or subtype ID, so construction
                // fails for such lists.
                nameToTypeIndex.Add(type.Name, type);
                subtypeIDtoTypeIndex.Add(type.Identifier.SubtypeID, type);
            }
        }
    }
}
