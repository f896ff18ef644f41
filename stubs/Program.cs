// Stand-in for msbuild.exe running StyleCop 4.3's StyleCop target, which can't be had here: it reads
// the project's Compile items, leaves out those whose ExcludeFromStyleCop is true, hands the files
// to StyleCop's own analysis (the StyleCop 6.0.0 packages) and prints each violation as the
// StyleCop target does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using StyleCop;

namespace LorriLia.OpenSource.StyleFix.Stubs
{
    class Program
    {
        static Dictionary<string, string> includes = new Dictionary<string, string>();

        static int Main(string[] args)
        {
            // Only the project is read from the command line: "<project> /t:StyleCop /p:...".
            string projectPath = Path.GetFullPath(args[0]);
            string projectFolder = Path.GetDirectoryName(projectPath);

            XmlDocument doc = new XmlDocument();
            doc.Load(projectPath);
            CodeProject project = new CodeProject(0, projectFolder, new Configuration(null), 0);
            StyleCopConsole console = new StyleCopConsole(null, false, null, null, true);

            foreach (XmlElement compile in doc.GetElementsByTagName("Compile"))
            {
                string include = compile.GetAttribute("Include");
                XmlNodeList exclude = compile.GetElementsByTagName("ExcludeFromStyleCop");
                if (exclude.Count > 0 && exclude[0].InnerText.Trim().ToLower() == "true")
                {
                    continue;
                }
                string filePath = Path.Combine(projectFolder, include.Replace('\\', Path.DirectorySeparatorChar));
                includes[filePath] = include;
                console.Core.Environment.AddSourceCode(project, filePath, null);
            }

            console.ViolationEncountered += Console_ViolationEncountered;
            console.Start(new CodeProject[] { project }, true);
            Console.WriteLine("Build succeeded.");
            return 0;
        }

        static void Console_ViolationEncountered(object sender, ViolationEventArgs e)
        {
            Console.WriteLine("{0}({1},1): warning : {2}: {3}", includes[e.SourceCode.Path], e.LineNumber, e.Violation.Rule.CheckId, e.Message);
        }
    }
}
