/*
 * Holds one parsed violation: the file name as given in the build output, the rule ID, the line
 * number and the description text, all of which can be set after construction.
 */
using LorriLia.OpenSource.StyleFix.Drivers;

namespace LorriLia.OpenSource.StyleFix
{
    public class SAObject
    {
        string fileName;
        string errorId;
        int lineNumber;
        string description;

        public SAObject(string fileName, string errorId, int lineNumber, string description)
        {
            this.fileName = fileName;
            this.errorId = errorId;
            this.lineNumber = lineNumber;
            this.description = description;
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        public string ErrorId
        {
            get { return errorId; }
            set { errorId = value; }
        }

        public int LineNumber
        {
            get { return lineNumber; }
            set { lineNumber = value; }
        }

        /// <summary>
        /// Holds only the text up to the next colon after the rule ID; SA1101 takes its fourth
        /// space-separated word as a member name.
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
    }
}
