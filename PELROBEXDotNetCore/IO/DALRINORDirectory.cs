/*
 * Lists the files directly inside a folder whose extension, with its leading dot such as ".txt",
 * is in the given set.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PELROBEXDotNetCore.IO
{
    public static class DALRINORDirectory
    {
        public static List<string> GetFiles(string directory, ISet<string> extensions)
        {
            return Directory.EnumerateFiles(directory, "*.*")
                .Where((filePath) => extensions.Contains(Path.GetExtension(filePath)))
                .ToList();
        }
    }
}
