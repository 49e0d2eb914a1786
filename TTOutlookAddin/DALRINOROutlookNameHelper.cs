using System;

namespace TTOutlookAddin
{
    class DALRINOROutlookNameHelper
    {
        // app name and codes for replacing stuff in the app
        public const string kProductNameTTPro = "Helix PELROBEX";
        public const string kAddinNameOutlook = "Helix PELROBEX Outlook Add-in";
        /// <summary>
        /// Replaces every "%TTPRD%" with the product name; text without the placeholder comes back
        /// unchanged.
        /// </summary>
        public string ReplaceAppSpecificCodesInString(string str)
        {
            return str.Replace("%TTPRD%", DALRINOROutlookNameHelper.kProductNameTTPro);
        }
    }
} // end of TTOutlookAddin namespace
