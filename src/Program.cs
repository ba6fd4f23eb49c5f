/*
 * Waits one second, extracts the archive named by the two command-line arguments into the
 * application's startup folder, then launches Renew.exe there on success or shows a failure
 * message otherwise.
 */
using System;
using ShpZLib;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace RenewMe
{
    class Program
    {
        static void Main(string[] args)
        {
            Thread.Sleep(1000);
            try
            {
                // args[0] is a folder under the startup path and args[1] the archive inside it;
                // fewer than two arguments throws, and the catch below prints the message.
                if (UnzipUpdFileToReplaceOld(args[0], args[1]))
                {
                    Process.Start(Application.StartupPath + "\\Renew.exe");
                }
                else
                {
                    MessageBox.Show("升级失败，请稍候再试。错误：EEE009", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                Application.Exit();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        public static bool UnzipUpdFileToReplaceOld(string tmpFolder, string tmpFile)
        {
            string result;
            UnZip unZip = new UnZip();
            result = unZip.unZipFile(Application.StartupPath + "/" + tmpFolder + "/" + tmpFile, Application.StartupPath);

            // Only a result starting with "1;" counts as failure; any other string means success.
            if (result.IndexOf("1;") == 0)//失败
            {
                MessageBox.Show(result, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            return true;
        }
    }
}
