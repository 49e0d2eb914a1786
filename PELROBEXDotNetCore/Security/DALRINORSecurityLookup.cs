using System.Collections.Generic;

namespace PELROBEXDotNetCore.Security
{
    /// <summary> A class that is used to keep track of a user's security settings </summary>
    public class DALRINORSecurityLookup : ITTSecurityLookup
    {
        /// <summary> Mapping of whether the user has security based on subtype and command </summary>
        protected Dictionary<(DALRINORCommandSecurity, Constants.RecordID), bool> UserSecurity { get; } = new Dictionary<(DALRINORCommandSecurity, Constants.RecordID), bool>();

        /// <summary> Whether the user can do the <paramref name="commandSecurity"/> on the specified subtype </summary>
        public bool CanUserDo(DALRINORCommandSecurity commandSecurity, Constants.RecordID subTypeID = null)
        {
            // Result is the subtype entry if there is one, else the subtype 0 entry, else false.
            bool retVal;
            subTypeID = subTypeID ?? Constants.RecordID.NOT_SET_RECORD_ID;

            // The key pairs command and subtype, so one command can differ per subtype.
            if (!UserSecurity.TryGetValue((commandSecurity, subTypeID), out retVal))
            {
                // Follow this logic:
                // if there's no security defined for this subtype, see if there's a default security for the security type used to
                // create the subtype.  If there's no default, the user will not have security by default.
                if (subTypeID != Constants.RecordID.NOT_SET_RECORD_ID)
                {
                    // Recurses once with subtype 0; that call cannot recurse again.
                    retVal = CanUserDo(commandSecurity);
                }
                else
                {
                    // With no entry at all, the command is denied.
                    retVal = false;
                }
            }

            return retVal;
        }

        /// <summary> Adds a given security identifier to the user lookup </summary>
        public void AddSecurityOptions(IList<bool> securityOptions, Constants.RecordID subTypeID = null)
        {
            // Null stores the options as the subtype 0 defaults that other subtypes fall back to.
            subTypeID = subTypeID ?? Constants.RecordID.NOT_SET_RECORD_ID;

            for (int i = 0; i < securityOptions.Count; ++i)
            {
                // The list is positional: index 0 is command value 1, so commands are numbered
                // from 1 and their order must match the enum.
                var securityOption = DALRINORCommandSecurity.FirstCommand + i;
                // If there's a duplicate entry for the command security element on the subtype, whatever the last entry is will be respected.
                var result = securityOptions[i];

                // Indexer assignment overwrites, so calling this again for a subtype replaces
                // earlier values.
                UserSecurity[(securityOption, subTypeID)] = result;
            }
        }
    }
}
