/*
 * Feeds StyleFix hand-made warnings for small sources and compares the text it returns, checking
 * how the line drivers and file drivers combine.
 */
using System;
using System.Collections.Generic;
using LorriLia.OpenSource.StyleFix.Properties;
using Xunit;

namespace LorriLia.OpenSource.StyleFix.Tests
{
    /// <summary>
    /// How StyleFix joins the drivers for one file.
    /// </summary>
    public class RuleTests
    {
        const string Input = "using System.Text;\nusing System;\n\nnamespace Demo\n{\n    public class A\n    {\n    }\n}\n";

        [Fact]
        public void FileFixesIndentTheUsingsOnceWhateverTheOrderOfTheWarnings()
        {
            // SA1210 is listed before SA1200, yet the usings end up inside the namespace, sorted
            // and indented one step, because the file fixes run in a fixed order after all
            // warnings are read.
            List<SAObject> warnings = new List<SAObject>();
            warnings.Add(new SAObject("A.cs", "SA1210", 1, "Using directives must be sorted alphabetically by the namespaces."));
            warnings.Add(new SAObject("A.cs", "SA1200", 1, "All using directives must be placed inside of the namespace."));

            string output = new StyleFix(Input, warnings, "A.cs").OutputFileContent();

            string nl = Environment.NewLine;
            // Every line ends in Environment.NewLine, the last one included, because the output is
            // rebuilt line by line.
            Assert.Equal("namespace Demo" + nl + "{" + nl + "    using System;" + nl + "    using System.Text;" + nl + nl + "    public class A" + nl + "    {" + nl + "    }" + nl + "}" + nl, output);
        }

        [Fact]
        public void FixesKeepStatementHeadsAndUsingStatements()
        {
            string input = "namespace Demo\n{\n    using System.Text; \n    using System;\n\n    public class A\n    {\n        public void B()\n        {\n            while (true) { return; }\n            using (StringReader reader = new StringReader(\"a\"))\n            {\n            }\n        }\n    }\n}\n";
            List<SAObject> warnings = new List<SAObject>();
            warnings.Add(new SAObject("A.cs", "SA1210", 3, "Using directives must be sorted alphabetically by the namespaces."));
            warnings.Add(new SAObject("A.cs", "SA1501", 10, "A statement must not be placed on a single line."));

            string output = string.Join("|", Array.ConvertAll(new StyleFix(input, warnings, "A.cs").OutputFileContent().Split('\n'), line => line.Trim()));

            Assert.Contains("{|using System;|using System.Text;||public class A|", output);
            Assert.Contains("|while (true)|{|return;|}|using (StringReader reader = new StringReader(\"a\"))|{|}|", output);
        }

        [Fact]
        public void HeaderIsLeftOutWithoutACompanyName()
        {
            // With no company name, SA1633 writes no header, so the only change is to the line
            // endings.
            Settings.Default.CompanyName = string.Empty;
            List<SAObject> warnings = new List<SAObject>();
            warnings.Add(new SAObject("A.cs", "SA1633", 1, "The file has no header."));

            Assert.Equal(Input.Replace("\n", Environment.NewLine), new StyleFix(Input, warnings, "A.cs").OutputFileContent());
        }
    }
}
