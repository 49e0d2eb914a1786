using System.Runtime.CompilerServices;
using Microsoft.Win32.SafeHandles;

namespace Alrelia.TTVS.TTVSCredentialStorageConstants
{
    /// <summary>
    /// Numbers follow the Windows credential API; they must not be changed.
    /// </summary>
    public enum CRED_TYPE : uint
    {
        GENERIC = 1,
        DOMAIN_PASSWORD = 2,
        DOMAIN_CERTIFICATE = 3,
        DOMAIN_VISIBLE_PASSWORD = 4,
        GENERIC_CERTIFICATE = 5,
        DOMAIN_EXTENDED = 6,
        MAXIMUM = 7,      // Maximum supported cred type
        /// <summary>
        /// Gives 1007.
        /// </summary>
        MAXIMUM_EX = MAXIMUM + 1000  // Allow new applications to run on old OSes
    }

    public enum CRED_PERSIST : uint
    {
        NONE = 0,
        SESSION = 1,
        LOCAL_MACHINE = 2,
        ENTERPRISE = 3,
    }
}
