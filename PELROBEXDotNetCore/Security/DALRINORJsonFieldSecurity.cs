/*
 * Carries one field-security entry: entity, field, mode and restriction.
 * GetCompositeFieldIdentifier returns a new composite identifier from entityType and fieldID on
 * each call.
 */
using PELROBEXDotNetCore.Fields;

namespace PELROBEXDotNetCore.Security
{
    public class DALRINORJsonFieldSecurity
    {
        public TableID entityType { get; set; }
        public int fieldID { get; set; }

        public DALRINORFieldSecurityMode mode { get; set; }
        public DALRINORFieldSecurityRestriction restriction { get; set; }

        public DALRINORCompositeFieldIdentifier GetCompositeFieldIdentifier()
        {
            return new DALRINORCompositeFieldIdentifier(entityType, fieldID);
        }
    }
}
