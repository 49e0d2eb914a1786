/*
 * Checks that running the inclusion-list install action twice for one assembly path writes a
 * single tab-separated entry to a temporary list file, pairing the matching .vsto manifest path
 * with an RSA key value.
 */
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.Tools.Office.Runtime.Security;
using Xunit;

namespace TTOutlookAddin.Tests
{
    public class InstallerTests
    {
        [Fact]
        public void InstallAddsTheAddInToTheInclusionListOnce()
        {
            UserInclusionList.FilePath = Path.GetTempFileName();
            var installer = new InclusionListCustomAction { Context = new InstallContext() };
            installer.Context.Parameters["assemblypath"] = "/opt/addin/TTOutlookAddin.dll";

            installer.Install(new Hashtable());
            // The second run checks against duplicates; Single throws if two lines were written.
            installer.Install(new Hashtable());

            string entry = File.ReadAllLines(UserInclusionList.FilePath).Single();
            Assert.EndsWith("/opt/addin/TTOutlookAddin.vsto", entry.Split('\t')[0]);
            Assert.StartsWith("<RSAKeyValue><Modulus>z9Ve7WAATg6c", entry.Split('\t')[1]);
        }
    }
}
