/*
 * Reads and edits an MSBuild project file to switch StyleCop analysis on or off per source file.
 * ModifyProjectFile first adds an Import of the StyleCop targets if the project has none. It then
 * walks each ItemGroup and, through ProcessItemGroupNode, sets or adds an ExcludeFromStyleCop
 * child on the Compile item that matches the given full path. GetStyleCopStatus walks the same
 * items through IsStyleCopDeactivated and fills a table that maps project-relative, lower-cased
 * paths to exclude flags. ProcessItemGroupNode reads the folderPath field, which ModifyProjectFile
 * sets first.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.IO;

namespace LorriLia.OpenSource.StyleFix
{
    public class Enable
    {
        /// <summary>
        /// Child lookups pass this namespace because the project's elements live in it; MoveToChild
        /// finds them only by name and namespace together.
        /// </summary>
        const string Namespace = @"http://schemas.microsoft.com/developer/msbuild/2003";
        static string folderPath;

        public static string ModifyProjectFile(string projectPath, string filePath, bool isExclude)
        {
            folderPath = Path.GetDirectoryName(projectPath);
            // GetAttributes runs before the try block, so a missing project file throws to the
            // caller instead of returning a message.
            if ((File.GetAttributes(projectPath) & FileAttributes.ReadOnly) != 0)
            {
                return string.Format("Project is read-only: {0}", projectPath);
            }
            
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading fetches no external DTDs or entities.
                doc.XmlResolver = null;
                doc.Load(projectPath);
                XPathNavigator root = doc.DocumentElement.CreateNavigator();
                root.MoveToNext();
                root.MoveToFirstChild(); // first child is always PropertyGroup

                bool foundStyleCop = false;
                // MoveToNext runs before each check, so only the siblings after the first child
                // are searched, and only the first attribute of each Import is tested.
                while (root.MoveToNext())
                {
                    if (root.NodeType == XPathNodeType.Element && root.Name == "Import")
                    {
                        root.MoveToFirstAttribute();
                        if (root.Value.Contains("StyleCop"))
                        {
                            foundStyleCop = true;
                            break;
                        }
                        root.MoveToParent();
                    }
                }
                if (!foundStyleCop)
                {
                    // The failed MoveToNext left the navigator on the Project's last child, so its
                    // parent is the Project and the Import is appended at the end.
                    root.MoveToParent(); // parent is the Project

                    root.AppendChild(@"<Import Project=""$(ProgramFiles)\MSBuild\Microsoft\StyleCop\v4.3\Microsoft.StyleCop.targets"" />");
                }

                root = doc.DocumentElement.CreateNavigator();

                if (root.MoveToChild("ItemGroup", Namespace))
                {
                    do
                    {
                        if (root.Name == "ItemGroup")
                        {
                            ProcessItemGroupNode(root, filePath, isExclude);
                        }
                    } while (root.MoveToNext());

                    // The document is saved only when an ItemGroup exists, so an Import added on
                    // its own is not written.
                    doc.Save(projectPath);

                }
            }
            catch (Exception ex)
            {
                return string.Format("Unable to update the file {0}: {1}", projectPath, ex.Message);
            }

            // An empty string means success; the caller prints it in front of its own message.
            return string.Empty;
        }

        public static string GetStyleCopStatus(string projectPath, out Hashtable hashExcluded)
        {
            // The table is created before the try, so the caller gets an empty table when loading
            // fails, and the error text is returned instead.
            hashExcluded = new Hashtable();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(projectPath);
                XPathNavigator root = doc.DocumentElement.CreateNavigator();
                if (root.MoveToChild("ItemGroup", Namespace))
                {
                    do
                    {
                        if (root.Name == "ItemGroup")
                        {
                            IsStyleCopDeactivated(root, ref hashExcluded);
                        }
                    } while (root.MoveToNext());
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return string.Empty;
        }

        private static void IsStyleCopDeactivated(XPathNavigator nav, ref Hashtable hashExcluded)
        {
            if (nav.MoveToFirstChild())
            {
                do
                {
                    if (nav.Name == "Compile")
                    {
                        nav.MoveToFirstAttribute();
                        string attr = nav.Value.Replace('\\', Path.DirectorySeparatorChar);
                        // A Compile item counts as not excluded unless its ExcludeFromStyleCop
                        // text is exactly "true". Its key is the Include path, relative to the
                        // project, lower-cased and using the platform separator.
                        hashExcluded[attr.ToLower()] = false;
                        nav.MoveToParent();

                        if (nav.MoveToChild("ExcludeFromStyleCop", Namespace))
                        {
                            string excludeFromStyleCop = nav.Value;
                            hashExcluded[attr.ToLower()] = (excludeFromStyleCop == "true");
                            nav.MoveToParent();
                        }
                    }
                } while (nav.MoveToNext());

                // Going back to the ItemGroup lets the caller's MoveToNext reach the next
                // ItemGroup.
                nav.MoveToParent();
            }
        }

        private static void ProcessItemGroupNode(XPathNavigator nav, string filePath, bool isExclude)
        {
            if (nav.MoveToFirstChild())
            {
                do
                {
                    if (nav.Name == "Compile")
                    {
                        nav.MoveToFirstAttribute();
                        // Prefixing the project folder gives a full path that can be compared,
                        // ignoring case, with the entries of the file list.
                        string attr = folderPath + Path.DirectorySeparatorChar + nav.Value.Replace('\\', Path.DirectorySeparatorChar);
                        nav.MoveToParent();

                        if (attr.ToLower() != filePath.ToLower())
                        {
                            // In a do-while loop, continue jumps to the MoveToNext condition, so
                            // items that don't match are skipped.
                            continue;
                        }

                        if (nav.MoveToChild("ExcludeFromStyleCop", Namespace))
                        {
                            nav.SetValue(isExclude ? "true" : "false");
                            nav.MoveToParent();
                        }
                        else
                        {
                            nav.AppendChild(string.Format(@"<ExcludeFromStyleCop>{0}</ExcludeFromStyleCop>", isExclude ? "true" : "false"));
                        }
                    }
                } while (nav.MoveToNext());

                nav.MoveToParent();
            }
        }

    }
}
