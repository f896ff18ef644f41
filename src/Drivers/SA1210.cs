using System;
using System.Collections.Generic;

namespace LorriLia.OpenSource.StyleFix.Drivers
{
    public class SA1210
    {
        public static void Run(ref List<string> outputFileLines)
        {
            // Gathers every using directive line, leaving using statements alone, sorts them and
            // puts them back as one block where the first one was found.
            List<string> usingList = new List<string>();
            string sWhiteSpaceTrim;
            int whitespaceIndex = -1;

            // Walking backwards keeps indices valid while removing; the last index stored is the
            // first using line.
            for (int i = outputFileLines.Count - 1; i >= 0; i--)
            {
                sWhiteSpaceTrim = outputFileLines[i].Trim();
                if (sWhiteSpaceTrim.StartsWith("using ") && !sWhiteSpaceTrim.StartsWith("using ("))
                {
                    // Drops the final character, which is taken to be the semicolon.
                    usingList.Add(sWhiteSpaceTrim.Substring(0, sWhiteSpaceTrim.Length - 1).Trim()); // remove the trailing ;
                    outputFileLines.RemoveAt(i);
                    whitespaceIndex = i;
                }
            }

            if (whitespaceIndex < 0) return;

            usingList.Sort();
            // A blank line is put in first and pushed down by each insert; it ends up after the
            // block and is then removed.
            outputFileLines.Insert(whitespaceIndex, string.Empty);

            foreach (string line in usingList)
            {
                outputFileLines.Insert(whitespaceIndex++, "    " + line + ";");
            }

            outputFileLines.RemoveAt(whitespaceIndex); // Remove the extra blank line at the bottom
        }
    }
}
