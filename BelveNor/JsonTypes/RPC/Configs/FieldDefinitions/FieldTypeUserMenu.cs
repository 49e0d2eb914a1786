/*
 * JSON settings for user menus, extending the generic menu settings. They add allowed user scopes
 * and types, a default user value, and overrides that each carry their own default user.
 */
using BelveNor.JsonTypes.RPC.Fields;
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    public class FieldTypeUserMenu : FieldTypeMenuGeneric
    {
        public IList<UserScope> userScope { get; set; }
        public IList<UserType> userTypes { get; set; }
        public UserValue defaultValue { get; set; }
        public IList<FieldTypeOverrideUserMenu> overrides { get; set; }
    }

    public class FieldTypeOverrideUserMenu : FieldTypeOverrideBase
    {
        public UserValue defaultValue { get; set; }
    }
}
