using System;
using System.IO;

namespace PELROBEXDotNetCore.IO
{
    public static class DALRINORUniqueFileCreator
    {
        /// <summary>
        /// Returns the full path of a new empty file, or null if all ten tries fail.
        /// </summary>
        public static string CreateUniqueFile(string parentDirectory, string prefix = "", string suffix = "")
        {
            string newFileName = null;

            // The loop stops at the first success; it gives up after ten random names.
            for (int i = 0, iAttemptedNames = 10; i < iAttemptedNames && string.IsNullOrEmpty(newFileName); i++)
            {
                string randomFileName = prefix + Path.GetRandomFileName() + suffix;
                string targetFile = Path.Combine(parentDirectory, randomFileName);

                try
                {
                    // CreateNew throws if the file already exists, so a name is taken only when
                    // this call made the file.
                    using (FileStream stream = new FileStream(targetFile, FileMode.CreateNew)) { /* Nothing to write; the using block just closes the handle. We want to retain the random filename generated */ }
                    newFileName = targetFile;
                }
                catch (Exception)
                {
                    // Ok to fail here - file name was taken / generated in between lines above
                }
            }

            return newFileName;
        }
    }
}
