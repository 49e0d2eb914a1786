/*
 * Records an unexpected exception in a log file and then tells the user an error occurred. The log
 * entry holds the exception's type, message and stack trace, details of this assembly and its
 * satellite assembly, the current culture and facts about the host IDE, with a timestamp in front.
 * It is appended to a file beside the assembly, and the user then sees only a fixed error box
 * through TTVSWindowManager.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.IO;
using System.Text;
using System.Windows.Forms;
using EnvDTE80;

using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.Win32;

namespace Alrelia.TTVS
{
    public static class TTVSUtils
    {
        public static void HandleException(DTE2 application, TTVSWindowManager windowManager, Exception ex, string method)
        {
            // These placeholders stay in the report when no satellite assembly can be loaded for
            // the current culture.
            string satAssemblyName = "<not found>";
            string satAssemblyLocation = "<not found>";
            // GetSatelliteAssembly throws when the culture has no satellite assembly; the empty
            // catch keeps that from aborting the error report.
            try
            {
                Assembly satAssembly = Assembly.GetExecutingAssembly().GetSatelliteAssembly(CultureInfo.CurrentCulture);
                if (satAssembly != null)
                {
                    satAssemblyName = satAssembly.FullName;
                    satAssemblyLocation = satAssembly.Location;
                }
            }
            catch (Exception) {}

            StringBuilder envInfo = new StringBuilder();
            string newLine = Environment.NewLine;
            envInfo.AppendFormat("Exception in {0}!!{1}", method, newLine);
            envInfo.AppendFormat("Exception type was {0}{1}", ex.GetType().ToString(), newLine);
            envInfo.AppendFormat("Exception message:{0}", newLine);
            envInfo.AppendFormat("{0}{1}", ex.Message, newLine);
            envInfo.AppendFormat("Exception stack trace:{0}", newLine);
            envInfo.AppendFormat("{0}{1}", ex.StackTrace, newLine);
            envInfo.AppendFormat("Environment Info{0}", newLine);
            envInfo.AppendFormat("Assembly: {0}{1}", Assembly.GetExecutingAssembly().FullName, newLine);
            envInfo.AppendFormat("Assembly location: {0}{1}", Assembly.GetExecutingAssembly().Location, newLine);
            envInfo.AppendFormat("Satellite assembly: {0}{1}", satAssemblyName, newLine);
            envInfo.AppendFormat("Satellite assembly location: {0}{1}", satAssemblyLocation, newLine);
            envInfo.AppendFormat("Current culture: {0}{1}", CultureInfo.CurrentCulture.EnglishName, newLine);
            // Each of these reads goes through COM on application, so application must be non-null
            // for the entry to be written.
            envInfo.AppendFormat("Path: {0}{1}", application.FullName, newLine);
            envInfo.AppendFormat("Version: {0}{1}", application.Version, newLine);
            envInfo.AppendFormat("Edition: {0}{1}", application.Edition, newLine);
            envInfo.AppendFormat("Locale: {0}{1}", application.LocaleID, newLine);
            envInfo.AppendFormat("Arguments: {0}{1}", application.CommandLineArguments, newLine);
            envInfo.AppendFormat(".NET Version: {0}{1}", Environment.Version, newLine);
            
            string errorEntry = envInfo.ToString();
            // Entries are separated by two blank lines, and the timestamp uses the current
            // culture's date format.
            string errorText = DateTime.Now.ToString() + newLine + errorEntry + newLine + newLine;

            // write error to file
            FileInfo ttvsAssembly = new FileInfo(Assembly.GetExecutingAssembly().Location);
            // The log sits in the directory holding the executing assembly, and AppendAllText
            // creates it on first use. If the write throws, the message box below is never shown.
            File.AppendAllText(ttvsAssembly.Directory.FullName + @"\TTVSAddinDotNet.error.log", errorText);

            // show message to user
            string msg = "An error occurred";
            windowManager.ShowErrorMessage(msg);
        }
    }
}
