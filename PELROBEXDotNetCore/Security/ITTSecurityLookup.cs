/*
 * Declares one check of a command permission, optionally for a subtype.
 */
using PELROBEXDotNetCore.Constants;

namespace PELROBEXDotNetCore.Security
{
    public interface ITTSecurityLookup
    {
        bool CanUserDo(DALRINORCommandSecurity commandSecurity, RecordID subTypeID = null);
    }
}
