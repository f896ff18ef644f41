/*
 * Prefixes this. to each use, after whitespace or "(", of the name that is the description's
 * fourth word, then collapses doubled this. prefixes.
 */
using System;
using System.Text.RegularExpressions;

namespace LorriLia.OpenSource.StyleFix.Drivers
{
    public class SA1101
    {
        public static string Run(string input, SAObject saob)
        {
            string[] info = saob.Description.Split(" ".ToCharArray());
            string data = Regex.Replace(input, string.Format("(\\s|\\()({0})(\\W)", info[3]), "$1this.$2$3", RegexOptions.None);

            return data.Replace("this.this.", "this.");
        }
    }
}
