/*
 * Splits a one-line braced block so that the head, the opening brace, the indented body and any
 * closing brace each take their own line.
 */
using System;
using System.Text.RegularExpressions;

namespace LorriLia.OpenSource.StyleFix.Drivers
{
    public class SA1501
    {
        public static string Run(string input)
        {
            // Input must contain a brace, since the piece after it is read. "    if (x) { y(); }"
            // becomes "    if (x) ", "    {", "         y(); " and "    }", indented by the
            // leading non-word characters.
            string[] splitInput = input.Split(new char[] { '{', '}' });

            Regex re = new Regex(@"^(\W+)");
            Match matcher = re.Match(splitInput[0]);
            string whiteSpace = matcher.Groups[0].Value;

            string output = string.Empty;

            // The head before the brace, such as an if, while or method header, is kept.
            if (splitInput[0].Trim() != string.Empty)
            {
                output += splitInput[0] + Environment.NewLine;
            }

            output += whiteSpace + "{" + Environment.NewLine + whiteSpace + "    " + splitInput[1];

            if (input.TrimEnd().EndsWith("}"))
            {
                output += Environment.NewLine + whiteSpace + "}";
            }

            return output;
        }

    }
}
