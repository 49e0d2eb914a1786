/*
 * Declares field security: an Add or Edit mode, a three-level restriction, and lookups giving edit
 * and view answers, security records and restrictions per field, for one subtype or across
 * subtypes.
 */
using PELROBEXDotNetCore.Constants;
using PELROBEXDotNetCore.Fields;

namespace PELROBEXDotNetCore.Security
{
    /// <summary>
    /// Invalid is 0, the enum default, so an unset mode reads as Invalid rather than Add or Edit.
    /// </summary>
    public enum DALRINORFieldSecurityMode
    {
        Invalid,
        Add,
        Edit
    }

    /// <summary>
    /// ReadWrite is 0 and so the default; Hidden is 2.
    /// </summary>
    public enum DALRINORFieldSecurityRestriction
    {
        ReadWrite,
        ViewOnly,
        Hidden
    }

    public interface ITTFieldSecurityLookup
    {
        /// <summary>
        /// The null default for subType is compiled into each call site, so changing it here does
        /// not alter callers already built.
        /// </summary>
        bool CanUserEditField( DALRINORFieldSecurityMode securityMode, DALRINORCompositeFieldIdentifier fieldIdentifier, RecordID subType = null );

        bool CanUserEditFieldAnySubtype( DALRINORFieldSecurityMode securityMode, DALRINORCompositeFieldIdentifier fieldIdentifier );

        bool CanUserViewField( DALRINORFieldSecurityMode securityMode, DALRINORCompositeFieldIdentifier fieldIdentifier, RecordID subType = null );

        bool CanUserViewFieldAnySubtype( DALRINORFieldSecurityMode securityMode, DALRINORCompositeFieldIdentifier fieldIdentifier );

        DALRINORFieldSecurity GetFieldSecurity( DALRINORCompositeFieldIdentifier fieldIdentifier, RecordID subType = null );

        DALRINORFieldSecurity GetFieldSecurity( TableID entityType, int fieldID, RecordID subType = null );

        DALRINORFieldSecurityRestriction GetLowestRestrictionOverSubtypes( DALRINORFieldSecurityMode securityMode, DALRINORCompositeFieldIdentifier fieldIdentifier );

        DALRINORFieldSecurityRestriction GetRestriction( DALRINORFieldSecurityMode securityMode, DALRINORCompositeFieldIdentifier fieldIdentifier, RecordID subType = null );
    }
}
