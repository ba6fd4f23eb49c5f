/*
 * Extracts a zip archive into a directory and returns a status string instead of throwing.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;

namespace ShpZLib
{
    public class UnZip
    {
        public string unZipFile(string zipFile, string targetDir)
        {
            try
            {
                new FastZip().ExtractZip(zipFile, targetDir, null);
                return "0;";
            }
            catch (Exception ex)
            {
                // Any failure returns "1;" plus the exception message, while success returns just
                // "0;".
                return "1;" + ex.Message;
            }
        }
    }
}
