/*
 * Declares requirement type lookup by name or by type identifier, and a read-only collection of
 * requirement types.
 */
using System.Collections.Generic;

namespace PELROBEXDotNetCore.RM
{
    public interface ITTRequirementTypeLookup
    {
        DALRINORRequirementType GetRequirementTypeByName( string name );

        DALRINORRequirementType GetRequirementTypeByIdentifier( DALRINORTypeIdentifier typeIdentifier );

        IReadOnlyCollection<DALRINORRequirementType> GetRequirementTypes();
    }
}
