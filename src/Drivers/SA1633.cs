using System.Collections.Generic;

namespace LorriLia.OpenSource.StyleFix.Drivers
{
    public class SA1633
    {
        public static void Run(string fileName, ref List<string> outputFileLines)
        {
            if (Properties.Settings.Default.CompanyName == string.Empty) return;
            
            string input = "//-------------------------------------------------------------------------------------------------\r\n" + 
                            "// <copyright file=\"{0}\" company=\"{1}\">\r\n" +
                            "// Copyright (c) {1}.  All rights reserved.\r\n" + 
                            "// </copyright>\r\n" +
                            "//-------------------------------------------------------------------------------------------------\r\n";
            input = string.Format(input, fileName, Properties.Settings.Default.CompanyName);

            // The whole header goes in as one list entry at index 0, with CRLF breaks inside it
            // and one at its end.
            outputFileLines.Insert(0, input);
        }
    }
}
