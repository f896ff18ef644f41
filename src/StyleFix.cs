using System.Collections.Generic;
using System.IO;
using System.Text;
using LorriLia.OpenSource.StyleFix.Drivers;

namespace LorriLia.OpenSource.StyleFix
{
    /// <summary>
    /// Applies the drivers for a file's warnings to its text.
    /// </summary>
    public class StyleFix
    {
        List<string> outputFileLines = new List<string>();
        List<SAObject> saList;
        string fileName;

        public StyleFix(string inputFileContent, List<SAObject> saList, string fileName)
        {
            string line;
            StringReader sr = new StringReader(inputFileContent);
            while ((line = sr.ReadLine()) != null)
            {
                outputFileLines.Add(line);
            }
            sr.Close();

            this.saList = saList;
            this.fileName = fileName;
        }

        public string OutputFileContent()
        {
            List<string> fileErrorIds = new List<string>();

            // A line fix puts its replacement, which may hold line breaks, in the same entry, so
            // the line numbers of the other warnings still hold.
            foreach (SAObject saob in saList)
            {
                int i = saob.LineNumber - 1;
                switch (saob.ErrorId)
                {
                    case "SA1101":
                        outputFileLines[i] = SA1101.Run(outputFileLines[i], saob);
                        break;
                    case "SA1500":
                        outputFileLines[i] = SA1500.Run(outputFileLines[i]);
                        break;
                    case "SA1501":
                        outputFileLines[i] = SA1501.Run(outputFileLines[i]);
                        break;
                    default:
                        fileErrorIds.Add(saob.ErrorId);
                        break;
                }
            }

            // The file fixes run once each, after the line fixes. SA1200 adds an indent to each
            // using line and SA1210 sets one, so SA1210 runs last of the two.
            if (fileErrorIds.Contains("SA1200"))
            {
                SA1200.Run(ref outputFileLines);
            }
            if (fileErrorIds.Contains("SA1210"))
            {
                SA1210.Run(ref outputFileLines);
            }
            if (fileErrorIds.Contains("SA1633"))
            {
                SA1633.Run(fileName, ref outputFileLines);
            }

            StringBuilder sb = new StringBuilder();
            foreach (string line in outputFileLines)
            {
                sb.AppendLine(line);
            }
            return sb.ToString();
        }
    }
}
