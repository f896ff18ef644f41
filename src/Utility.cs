/*
 * Starts an executable from a folder, with that folder as its working directory and no window.
 * When asked to wait, it keeps everything the program wrote to standard output, which Output
 * returns.
 */
using System.Diagnostics;
using System.IO;

namespace LorriLia.OpenSource.StyleFix
{
    /// <summary>
    /// Starts a program from a folder and keeps what it printed.
    /// </summary>
    public class Utility
    {
        string output = string.Empty;

        public void Run(string folder, string fileName, string arguments, bool waitForExit)
        {
            Process process = new Process();
            process.StartInfo.FileName = Path.Combine(folder, fileName.Trim());
            process.StartInfo.Arguments = arguments;
            process.StartInfo.WorkingDirectory = folder;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.CreateNoWindow = true;
            process.Start();

            if (waitForExit)
            {
                // Reading to the end before waiting keeps a full output pipe from stalling the
                // program.
                output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }

        public string Output
        {
            get { return output; }
        }
    }
}
