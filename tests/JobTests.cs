/*
 * Drives the main window and the Configure dialog as a user would, by setting their private
 * controls and calling their private click handlers through reflection. It then checks the lists,
 * the output box, the rewritten sources and the project XML. Each project test builds a fresh
 * project, saves its path in the Project setting and then constructs the window. All tests share
 * Settings.Default. In the file list, Indeterminate marks a file that StyleCop analyses and
 * Unchecked marks one that its flag excludes.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using LorriLia.OpenSource.StyleFix;
using LorriLia.OpenSource.StyleFix.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorriLia.OpenSource.StyleFix.Tests
{
    /// <summary>
    /// The main window's jobs, run through its own handlers on a project made for each test.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// MakeProject places this flag inside the Compile element of Sub\Bar.cs, which keeps that
        /// file out of StyleCop.
        /// </summary>
        const string Excluded = "<ExcludeFromStyleCop>true</ExcludeFromStyleCop>";
        /// <summary>
        /// Has usings outside the namespace and out of order, a field used without this., a
        /// one-line if block, and a closing brace that shares a line with a return, so both line
        /// fixes and file fixes have work to do.
        /// </summary>
        const string Foo = "using System.Text;\nusing System;\n\nnamespace Demo\n{\n    public class Sample\n    {\n        private int count;\n\n        public int Next()\n        {\n            if (count > 3) { return 0; }\n            count++;\n            return count; }\n    }\n}\n";
        const string Bar = "namespace Demo.Sub\n{\n    public class Bar\n    {\n    }\n}\n";

        static JobTests()
        {
            // Run StyleFix reaches the msbuild stand-in through SystemRoot.
            Environment.SetEnvironmentVariable("SystemRoot", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/bin")));
            // Setting MONO_IOMAP to all makes Mono lenient about backslashes and letter case in
            // paths, which the Windows-style includes such as Sub\Bar.cs need under Mono.
            Environment.SetEnvironmentVariable("MONO_IOMAP", "all");
        }

        [Fact]
        public void StartListsTheSavedProjectsFiles()
        {
            string project = MakeProject(string.Empty);
            MainForm form = Open(project);
            CheckedListBox files = Field<CheckedListBox>(form, "filesListBox");

            // The folder holds four .cs files and the list gets three entries. Extra.cs, which the
            // project doesn't compile, is reported in the output.
            Assert.Equal(3, files.Items.Count);
            Assert.Equal(CheckState.Indeterminate, State(files, project, "Foo.cs"));
            Assert.Equal(CheckState.Indeterminate, State(files, project, "Sub/Bar.cs"));
            Assert.Contains("*** File not in hashtable: Extra.cs", Field<TextBox>(form, "txtOutput").Text);

            // Once the saved project's folder is gone, a new window still opens and lists nothing.
            Directory.Delete(Path.GetDirectoryName(project), true);
            Assert.Empty(Field<CheckedListBox>(Open(project), "filesListBox").Items);
        }

        [Fact]
        public void SelectAllChecksEveryFileThatIsNotIndeterminate()
        {
            string project = MakeProject(Excluded);
            MainForm form = Open(project);
            CheckedListBox files = Field<CheckedListBox>(form, "filesListBox");

            // Select all leaves Indeterminate files as they are, so Foo.cs keeps its state while
            // the excluded Sub/Bar.cs becomes Checked.
            Field<CheckBox>(form, "chkSelectAll").Checked = true;
            Assert.Equal(CheckState.Indeterminate, State(files, project, "Foo.cs"));
            Assert.Equal(CheckState.Checked, State(files, project, "Sub/Bar.cs"));

            Field<CheckBox>(form, "chkSelectAll").Checked = false;
            Assert.Equal(CheckState.Unchecked, State(files, project, "Sub/Bar.cs"));
        }

        [Fact]
        public void EnableClearsTheFlagOfCheckedFilesAndImportsStyleCopOnce()
        {
            string project = MakeProject(Excluded);
            MainForm form = Open(project);
            Field<CheckBox>(form, "chkSelectAll").Checked = true;

            // Enable sets ExcludeFromStyleCop to false for Sub/Bar.cs, which is Checked. The file
            // then shows as Indeterminate, and the project gains a single StyleCop import.
            Click(form, "btnEnable_Click");

            Assert.Equal("false", Flag(project, "Sub\\Bar.cs"));
            Assert.Equal(CheckState.Indeterminate, State(Field<CheckedListBox>(form, "filesListBox"), project, "Sub/Bar.cs"));
            Assert.Single(Load(project).SelectNodes("//*[local-name()='Import'][contains(@Project, 'StyleCop')]"));
            Assert.Contains("Added: " + Path.Combine(Path.GetDirectoryName(project), "Sub/Bar.cs"), Field<TextBox>(form, "txtOutput").Text);
        }

        [Fact]
        public void DisableSetsTheFlagOfCheckedAndIndeterminateFiles()
        {
            // Bar starts with an explicit false flag and Foo with no flag, so both are analysed
            // and show as Indeterminate.
            string project = MakeProject("<ExcludeFromStyleCop>false</ExcludeFromStyleCop>");
            MainForm form = Open(project);

            // Disable writes true into each Checked or Indeterminate file's flag, adding it to
            // Foo.cs, which had none, and logs each file as Removed.
            Click(form, "btnDisable_Click");

            Assert.Equal("true", Flag(project, "Foo.cs"));
            Assert.Equal("true", Flag(project, "Sub\\Bar.cs"));
            Assert.Equal(CheckState.Unchecked, State(Field<CheckedListBox>(form, "filesListBox"), project, "Foo.cs"));
            Assert.Contains("Removed: " + Path.Combine(Path.GetDirectoryName(project), "Foo.cs"), Field<TextBox>(form, "txtOutput").Text);
        }

        [Fact]
        public void ConfigureSavesTheChosenRulesAndCancelKeepsWhatWasSaved()
        {
            // The same instance is shown and hidden so that each Show raises VisibleChanged and
            // reloads the saved settings.
            Configure configure = new Configure();
            CheckedListBox rules = Field<CheckedListBox>(configure, "saListBox");
            TextBox companyName = Field<TextBox>(configure, "txtCompanyName");
            configure.Show();
            for (int i = 0; i < rules.Items.Count; i++)
            {
                rules.SetItemChecked(i, (string)rules.Items[i] == "SA1101" || (string)rules.Items[i] == "SA1633");
            }
            companyName.Text = "Lorri Lia";
            // The OK handler joins the checked ids in list order with a trailing comma, here
            // "SA1101,SA1633,", and saves them with the company name.
            Click(configure, "BtnOK_Click");
            configure.Hide();

            Assert.True(configure.IsSAAllowed("SA1101"));
            Assert.True(configure.IsSAAllowed("SA1633"));
            Assert.False(configure.IsSAAllowed("SA1500"));
            Assert.Equal("Lorri Lia", Settings.Default.CompanyName);

            // These edits end with a hide and no OK, as Cancel would, so reopening must bring back
            // the saved values.
            configure.Show();
            rules.SetItemChecked(rules.Items.IndexOf("SA1500"), true);
            companyName.Text = "Other";
            configure.Hide();
            configure.Show();

            Assert.False(rules.GetItemChecked(rules.Items.IndexOf("SA1500")));
            Assert.True(rules.GetItemChecked(rules.Items.IndexOf("SA1633")));
            Assert.Equal("Lorri Lia", companyName.Text);
            Assert.False(configure.IsSAAllowed("SA1500"));
            configure.Close();
        }

        [Fact]
        public void RunStyleFixRewritesEachFileForTheChosenRules()
        {
            string project = MakeProject(string.Empty);
            Settings.Default.SelectedSA = "SA1101,SA1200,SA1210,SA1500,SA1501,SA1633,";
            Settings.Default.CompanyName = "Lorri Lia";
            MainForm form = Open(project);

            // Every rule is chosen, so each analysed file is rewritten for all of its warnings.
            Click(form, "BtnProcess_Click");

            // Lines are trimmed and joined with "|", so the asserts ignore indentation and line
            // endings. An empty segment, as in "||", is a blank line.
            string foo = string.Join("|", Array.ConvertAll(File.ReadAllLines(Path.Combine(Path.GetDirectoryName(project), "Foo.cs")), line => line.Trim()));
            Assert.StartsWith("//----", foo);
            Assert.Contains("// <copyright file=\"Foo.cs\" company=\"Lorri Lia\">", foo);
            Assert.Contains("|namespace Demo|{|using System;|using System.Text;||public class Sample|", foo);
            // SA1501 splits the one-line if, SA1101 prefixes count with this., and SA1500 puts the
            // method's closing brace on its own line.
            Assert.Contains("|if (this.count > 3)|{|return 0;|}|this.count++;|return this.count;|}|}|}", foo);
            Assert.Contains("company=\"Lorri Lia\"", File.ReadAllText(Path.Combine(Path.GetDirectoryName(project), "Sub/Bar.cs")));
            string output = Field<TextBox>(form, "txtOutput").Text;
            Assert.Contains("Build Succeeded.", output);
            Assert.Contains("File: Foo.cs, Found: 12, Fixed: 9", output);
            Assert.Contains("File: Sub\\Bar.cs, Found: 2, Fixed: 1", output);
        }

        [Fact]
        public void RunStyleFixLeavesDisabledFilesAndUnchosenRulesAlone()
        {
            // Bar is excluded and only SA1633 is chosen, so Bar must stay byte for byte while Foo
            // gains a header.
            string project = MakeProject(Excluded);
            Settings.Default.SelectedSA = "SA1633,";
            Settings.Default.CompanyName = "Lorri Lia";
            Click(Open(project), "BtnProcess_Click");

            Assert.Equal(Bar, File.ReadAllText(Path.Combine(Path.GetDirectoryName(project), "Sub/Bar.cs")));
            Assert.Contains("company=\"Lorri Lia\"", File.ReadAllText(Path.Combine(Path.GetDirectoryName(project), "Foo.cs")));

            // With no rules chosen, nothing is rewritten and no per-file summary is printed.
            project = MakeProject(string.Empty);
            Settings.Default.SelectedSA = string.Empty;
            MainForm form = Open(project);
            Click(form, "BtnProcess_Click");

            Assert.Equal(Foo, File.ReadAllText(Path.Combine(Path.GetDirectoryName(project), "Foo.cs")));
            Assert.DoesNotContain("File:", Field<TextBox>(form, "txtOutput").Text);
        }

        [Fact]
        public void CancelClosesTheProgram()
        {
            Settings.Default.Project = string.Empty;
            // WinForms needs an STA thread with its own message loop. Application.Run returns only
            // when the form closes, so a Join within 30 seconds shows that Cancel closed it.
            Thread thread = new Thread(() =>
            {
                MainForm form = new MainForm();
                form.Shown += (sender, e) => Field<Button>(form, "btnCancel").PerformClick();
                Application.Run(form);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            Assert.True(thread.Join(30000));
        }

        /// <summary>
        /// A project in a folder whose name holds a space, compiling Foo.cs and Sub\Bar.cs, the
        /// latter with the given flag; its folder also holds a designer file and a file that it
        /// doesn't compile.
        /// </summary>
        static string MakeProject(string barFlag)
        {
            // A random name gives each call its own folder, so the tests never see each other's
            // edits.
            string folder = Path.Combine(Path.GetTempPath(), "Style Fix " + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "Sub"));
            File.WriteAllText(Path.Combine(folder, "Foo.cs"), Foo);
            File.WriteAllText(Path.Combine(folder, "Sub/Bar.cs"), Bar);
            File.WriteAllText(Path.Combine(folder, "Foo.Designer.cs"), string.Empty);
            File.WriteAllText(Path.Combine(folder, "Extra.cs"), string.Empty);
            string project = Path.Combine(folder, "Demo.csproj");
            // Because of the MSBuild namespace on Project, the queries in this class match
            // elements by local-name(). barFlag becomes the content of Bar's Compile element.
            File.WriteAllText(project, "<Project xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">\n  <PropertyGroup>\n    <AssemblyName>Demo</AssemblyName>\n  </PropertyGroup>\n  <ItemGroup>\n    <Compile Include=\"Foo.cs\" />\n    <Compile Include=\"Sub\\Bar.cs\">" + barFlag + "</Compile>\n  </ItemGroup>\n</Project>\n");
            return project;
        }

        static MainForm Open(string project)
        {
            // The window lists the saved project when it is constructed, so the setting must be
            // written first.
            Settings.Default.Project = project;
            return new MainForm();
        }

        static CheckState State(CheckedListBox files, string project, string file)
        {
            // List entries are full paths. IndexOf gives -1 for a path that isn't listed, and
            // GetItemCheckState then throws, which fails the test.
            return files.GetItemCheckState(files.Items.IndexOf(Path.Combine(Path.GetDirectoryName(project), file)));
        }

        static XmlDocument Load(string project)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(project);
            return doc;
        }

        static string Flag(string project, string include)
        {
            // The include must be written with a backslash, as in the project. InnerText is the
            // flag's text, or empty when there is no flag, and an item that isn't found throws.
            return Load(project).SelectSingleNode("//*[local-name()='Compile'][@Include='" + include + "']").InnerText;
        }

        static T Field<T>(object form, string name)
        {
            // The controls are private fields. A wrong name makes GetField return null, so the
            // call throws.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(object form, string handler)
        {
            // Calls a private handler directly with a null sender, so the form need not be shown
            // and no button's DialogResult takes effect.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }
    }
}
