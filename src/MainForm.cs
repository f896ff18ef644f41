/*
 * Drives the StyleFix window. The folder of the chosen project is scanned for .cs files, each
 * shown with a check state read from the project, and the buttons enable or disable StyleCop per
 * file or run the fix. A run first enables StyleCop on checked files and runs the MSBuild StyleCop
 * target. It then sorts and parses the output lines and groups violations by file in saList, which
 * ProcessFile passes to StyleFix before it overwrites the file. Indeterminate marks a project file
 * with StyleCop on and Unchecked one that is excluded; hashExcludeStyleCop holds the table behind
 * these states.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace LorriLia.OpenSource.StyleFix
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Violations of the file being gathered; BtnProcess_Click replaces the list after each
        /// file and ProcessFile reads it.
        /// </summary>
        List<SAObject> saList;
        Configure configure;

        public MainForm()
        {
            InitializeComponent();

            // The saved project path is shown even when that file no longer exists, but files are
            // listed only when it does.
            if (File.Exists(txtFolder.Text = LorriLia.OpenSource.StyleFix.Properties.Settings.Default.Project))
            {
                PopulateFileListBox();
            }

            configure = new Configure();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "C# Projects|*.csproj";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Stored in user settings so the next start reopens this project.
                txtFolder.Text = LorriLia.OpenSource.StyleFix.Properties.Settings.Default.Project = openFileDialog1.FileName;
                LorriLia.OpenSource.StyleFix.Properties.Settings.Default.Save();
                PopulateFileListBox();
            }
        }

        private void PopulateFileListBox()
        {
            // Every .cs file under the project folder is listed, whether or not the project
            // includes it.
            List<string> files = GetFiles(new DirectoryInfo(Path.GetDirectoryName(txtFolder.Text)));

            filesListBox.Items.Clear();
            for (int i = 0; i < files.Count; i++)
            {
                if (!files[i].EndsWith("Designer.cs")) // ignore Designer.cs files
                {
                    filesListBox.Items.Add(files[i]);
                }
            }

            IndeterminateCheckBoxes();
        }

        /// <summary>
        /// Select all therefore changes only files that are excluded or not in the project, and
        /// files with StyleCop enabled keep their mark.
        /// </summary>
        private void CheckListBox(CheckedListBox checkListBox, bool isChecked)
        {
            for (int i = 0; i < checkListBox.Items.Count; i++)
            {
                // if indeterminate state do NOT process
                if (checkListBox.GetItemCheckState(i) != CheckState.Indeterminate)
                {
                    checkListBox.SetItemChecked(i, isChecked);
                }
            }
        }
        
        private List<string> GetFiles(DirectoryInfo dir)
        {
            List<string> files = new List<string>();

            FileInfo[] fileInfo = dir.GetFiles("*.cs");
            foreach (FileInfo file in fileInfo)
            {
                files.Add(file.FullName);
            }

            DirectoryInfo[] dirInfo = dir.GetDirectories();

            foreach (DirectoryInfo dirInfo1 in dirInfo)
            {
                foreach (string file in GetFiles(dirInfo1))
                {
                    files.Add(file);
                }
            }

            return files;
        }

        private string GetInputString(string projectFileName)
        {
            Utility util = new Utility();
            string selectedVersion = Environment.GetEnvironmentVariable("SystemRoot") + @"\Microsoft.Net\Framework\v2.0.50727";
            util.Run(selectedVersion, "msbuild.exe ", "\"" + projectFileName + "\" /t:StyleCop /p:MSBuildToolsPath=" + selectedVersion, true);
            // On a failed build an empty string is returned, so the run parses no lines and
            // changes no file.
            if (util.Output.IndexOf("Build Failed", StringComparison.OrdinalIgnoreCase) > -1)
            {
                txtOutput.Text += "Build Failed.";
                return string.Empty;
            }
            txtOutput.Text += "Build Succeeded.";
            txtOutput.Text += Environment.NewLine;
            // DoEvents lets the output box repaint before parsing starts.
            Application.DoEvents();

            return util.Output;
        }

        private void BtnProcess_Click(object sender, EventArgs e)
        {
            // Checked files get StyleCop enabled first and become Indeterminate. GetItemChecked in
            // ProcessFile is true for both Checked and Indeterminate, so every listed file with
            // StyleCop enabled is fixed.
            btnEnable_Click(sender, e);

            List<string> fileList = new List<string>();
            string input = GetInputString(txtFolder.Text);

            string line;
            StringReader sr = new StringReader(input);

            // clean the input array
            while ((line = sr.ReadLine()) != null)
            {
                fileList.Add(line.Trim());
            }
            // Sorting puts duplicate lines and each file's lines next to each other, which the
            // duplicate skip and the per-file grouping below rely on.
            fileList.Sort();
            sr.Close();

            saList = new List<SAObject>();
            string[] saRecord;
            string currentFileName = string.Empty;
            SAObject saObject;
            string filePath;
            int iTotalViolations = 0;
            int iViolationToBeFixed = 0;
            int lineNumber;
            string previousFileName = string.Empty;

            foreach (string file in fileList)
            {
                if (file == previousFileName)
                {
                    continue;
                }
                previousFileName = file; //unique list

                // Expects lines like "Foo.cs(12,9): SA1101: text", which split into
                // "Foo.cs(12,9)", " SA1101" and " text". A description that holds a colon keeps
                // only its first part.
                saRecord = file.Split(":".ToCharArray());
                // More than three parts are needed because the fourth is read as the description.
                if (saRecord.Length > 3 && saRecord[2].Trim().StartsWith("SA")) //currently handling only SAXXXX, not EXXXX nor LXXX warnings
                {
                    int parenthesisPos = saRecord[0].IndexOf("("); // has begin # and end ) number
                    filePath = saRecord[0].Substring(0, parenthesisPos).Trim() ; //remove any trailing white space.
                    // A new file name sends the previous file's violations to ProcessFile. If all
                    // of a file's violations were filtered out, saList stays empty, so that file
                    // is neither rewritten nor reported.
                    if (filePath != currentFileName)
                    {
                        if (saList.Count > 0)
                        {
                            ProcessFile(currentFileName, iTotalViolations, iViolationToBeFixed);
                            saList = new List<SAObject>();
                            Application.DoEvents();
                        }
                        iTotalViolations = 0;
                        iViolationToBeFixed = 0;
                        currentFileName = filePath;
                    }
                    // Every SA line counts as found; only the lines the configuration allows count
                    // as fixed and are passed on.
                    iTotalViolations++;
                    if (configure.IsSAAllowed(saRecord[2].Trim()))
                    {
                        iViolationToBeFixed++;
                        // The line number is the text between "(" and the first comma:
                        // "Foo.cs(12,9)" gives 12.
                        lineNumber = Convert.ToInt32(saRecord[0].Substring(parenthesisPos + 1, saRecord[0].IndexOf(",") - parenthesisPos - 1));
                        saObject = new SAObject(filePath, saRecord[2].Trim(), lineNumber, saRecord[3].Trim());
                        saList.Add(saObject);
                    }
                }
            }

            // The last file has no file after it to trigger its processing, so it is handled here.
            if (saList.Count > 0)
            {
                ProcessFile(currentFileName, iTotalViolations, iViolationToBeFixed);
                Application.DoEvents();
            }
        }

        private void ProcessFile(string fileName, int violationFound, int violationFixed)
        {
            bool fileChecked = false;
            // The parsed file name is relative to the project folder, which is put in front of it
            // here.
            string filePath = new DirectoryInfo(Path.GetDirectoryName(txtFolder.Text)) + Path.DirectorySeparatorChar.ToString() + fileName.Replace('\\', Path.DirectorySeparatorChar);

            // find the state of the checkbox
            for (int i = 0; i < filesListBox.Items.Count; i++)
            {
                // Files not ticked in the list are left untouched, even when violations were
                // parsed for them.
                if (((string)filesListBox.Items[i]).ToLower() == filePath.ToLower())
                {
                    if (filesListBox.GetItemChecked(i))
                    {
                        fileChecked = true;
                        break;
                    }
                }
            }
            if (!fileChecked)
            {
                return;
            }
            
            string s = String.Empty;
            // A missing file gives StyleFix empty content, and the write below then creates the
            // file.
            if (File.Exists(filePath))
            {
                StreamReader sr = new StreamReader(File.OpenRead(filePath));
                s = sr.ReadToEnd();
                sr.Close();
            }

            StyleFix styleFix = new StyleFix(s, saList, fileName);

            StreamWriter sw = File.CreateText(filePath);
            sw.Write(styleFix.OutputFileContent());
            sw.Close();

            txtOutput.Text += string.Format("File: {0}, Found: {1}, Fixed: {2}{3}", fileName, violationFound, violationFixed, Environment.NewLine);
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            CheckListBox(filesListBox, chkSelectAll.Checked);
        }

        private void btnEnable_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string result;
            for (int i = 0; i < filesListBox.Items.Count; i++)
            {
                if (filesListBox.GetItemCheckState(i) == CheckState.Checked)
                {
                    // Only fully Checked items are enabled; Indeterminate ones are already not
                    // excluded.
                    result = Enable.ModifyProjectFile(txtFolder.Text, (string)filesListBox.Items[i], false);
                    // On success the result is empty, so the line starts with " Added:".
                    txtOutput.Text += result + " Added: " + filesListBox.Items[i] + Environment.NewLine;
                }
            }
            IndeterminateCheckBoxes();
            this.Cursor = Cursors.Default;
        }

        private void btnDisable_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string result;
            for (int i = 0; i < filesListBox.Items.Count; i++)
            {
                // GetItemChecked is also true for Indeterminate items, so files that have StyleCop
                // enabled are disabled too.
                if (filesListBox.GetItemChecked(i))
                {
                    result = Enable.ModifyProjectFile(txtFolder.Text, (string)filesListBox.Items[i], true);
                    txtOutput.Text += result + " Removed: " + filesListBox.Items[i] + Environment.NewLine;
                }
            }
            IndeterminateCheckBoxes();
            this.Cursor = Cursors.Default;
        }

        private void btnConfigure_Click(object sender, EventArgs e)
        {
            configure.ShowDialog();
        }

        Hashtable hashExcludeStyleCop;
        private void IndeterminateCheckBoxes()
        {
            // The returned error text is ignored. When loading fails the table is empty, so every
            // listed file is reported as not in it.
            Enable.GetStyleCopStatus(txtFolder.Text, out hashExcludeStyleCop);
            for (int i = 0; i < filesListBox.Items.Count; i++)
            {
                string fileName = (string)filesListBox.Items[i];
                string projectFolder = Path.GetDirectoryName(txtFolder.Text) + "\\";
                // Removing the project folder and its backslash gives the relative path used as
                // the key in the table.
                string relativePath = fileName.Substring(projectFolder.Length);
                if (hashExcludeStyleCop[relativePath.ToLower()] != null)
                {
                    if (!(bool)hashExcludeStyleCop[relativePath.ToLower()])
                    {
                        filesListBox.SetItemCheckState(i, CheckState.Indeterminate);
                    }
                    else
                    {
                        filesListBox.SetItemCheckState(i, CheckState.Unchecked);
                    }
                }
                else
                {
                    txtOutput.Text += "*** File not in hashtable: " + relativePath + "\r\n";
                }
            }
        }

        private void filesListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            
        }
    }
}
