/*
 * Moves the namespace declaration above the using directives so they end up inside it. The first
 * pass indents each using line before the namespace, then removes the namespace line, one blank
 * line after it and a bare "{" line. The second pass puts the namespace and "{" back before the
 * first using line. For ["using A;", "namespace N", "{", "class C"] the result is ["namespace N",
 * "{", "    using A;", "class C"], and the namespace's closing brace at the end still balances.
 */
using System;
using System.Collections.Generic;

namespace LorriLia.OpenSource.StyleFix.Drivers
{
    public class SA1200
    {
        public static void Run(ref List<string> outputFileLines)
        {
            string namespaceLine = string.Empty;
            int startingIndex = 0;

            // Both loops stop before the last line, so that line is never examined.
            while (startingIndex < outputFileLines.Count - 1)
            {
                if (outputFileLines[startingIndex].Trim().StartsWith("using"))
                {
                    outputFileLines[startingIndex] = "    " + outputFileLines[startingIndex];
                }
                else if (outputFileLines[startingIndex].Trim().StartsWith("namespace"))
                {
                    namespaceLine = outputFileLines[startingIndex].Trim();
                    outputFileLines.RemoveAt(startingIndex); // remove "namespace"

                    if (outputFileLines[startingIndex].Trim() == string.Empty)
                    {
                        outputFileLines.RemoveAt(startingIndex);
                    }

                    if (outputFileLines[startingIndex] == "{")
                    {
                        outputFileLines.RemoveAt(startingIndex); // remove {
                    }
                    break;
                }
                startingIndex++;
            }

            for (startingIndex = 0; startingIndex < outputFileLines.Count - 1; startingIndex++)
            {
                if (outputFileLines[startingIndex].TrimStart().StartsWith("using"))
                {
                    int insertIndex = startingIndex;
                    outputFileLines.Insert(insertIndex++, namespaceLine);
                    outputFileLines.Insert(insertIndex, "{");
                    return;
                }
            }
        }
    }
}
