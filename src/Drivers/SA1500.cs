using System;
using System.Text.RegularExpressions;

namespace LorriLia.OpenSource.StyleFix.Drivers
{
    public class SA1500
    {
        /// <summary>
        /// Represents abc { and }def text, where abc and def are words; both words are optional; / "beginWordsAlignmentFixed" is {.* while "endWordsAlignmentFixed" is }.*, that is, I only care about words between the white space and the curly braces
        /// </summary>
        public static string Run(string input)
        {
            string inputTrimPostfix = input.TrimEnd();
            // A brace followed by text on the same line: the brace stays and the text moves to the
            // next line, indented four more spaces.
            Regex re = new Regex(@"^(\s+)(\{|\})(.+)$");
            Match matcher = re.Match(inputTrimPostfix);
            if (matcher.Success)
            {
                inputTrimPostfix = string.Format("{0}{1}{2}{0}    {3}", matcher.Groups[1].Value, matcher.Groups[2].Value, Environment.NewLine, matcher.Groups[3].Value.Trim());
            }

            // Text ending in a brace: the brace moves to its own line, at the line's indentation.
            // It runs on the result of the step above, so both fixes can apply.
            re = new Regex(@"^(\s+)(.+)(\{|\})$");
            matcher = re.Match(inputTrimPostfix);
            if (matcher.Success)
            {
                inputTrimPostfix = string.Format("{0}{1}{2}{0}{3}", matcher.Groups[1].Value, matcher.Groups[2].Value, Environment.NewLine, matcher.Groups[3].Value);
            }

            return inputTrimPostfix;
        }

    }
}
