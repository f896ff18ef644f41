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
            List<SAObject> warnings = new List<SAObject>();
            warnings.Add(new SAObject("A.cs", "SA1210", 1, "Using directives must be sorted alphabetically by the namespaces."));
            warnings.Add(new SAObject("A.cs", "SA1200", 1, "All using directives must be placed inside of the namespace."));

            string output = new StyleFix(Input, warnings, "A.cs").OutputFileContent();

            string nl = Environment.NewLine;
            Assert.Equal("namespace Demo" + nl + "{" + nl + "    using System;" + nl + "    using System.Text;" + nl + nl + "    public class A" + nl + "    {" + nl + "    }" + nl + "}" + nl, output);
        }

        [Fact]
        public void HeaderIsLeftOutWithoutACompanyName()
        {
            Settings.Default.CompanyName = string.Empty;
            List<SAObject> warnings = new List<SAObject>();
            warnings.Add(new SAObject("A.cs", "SA1633", 1, "The file has no header."));

            Assert.Equal(Input.Replace("\n", Environment.NewLine), new StyleFix(Input, warnings, "A.cs").OutputFileContent());
        }
    }
}
