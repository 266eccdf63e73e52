/*
 * Keeps presses as attributes of Press elements under a Presses root in one XML file, matched by
 * their Name attribute. Every operation loads the whole file again, and each change saves it
 * whole, so the file on disk is the only state between calls. A missing file reads as an empty
 * library, and a file whose root is not Presses is rejected. Storing adds or replaces by name, and
 * renaming is built from load, remove and store.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using PressInterface;

namespace PressLibrary.Data
{
    /// <summary>
    /// Presses kept in one .pss XML file: a Presses element with one Press element a press.
    /// </summary>
    public class XMLPressDataSource : PressDataSource
    {
        public enum EFileExistsMode
        {
            /// <summary>Keep the presses of an existing file.</summary>
            Append,

            /// <summary>Write a file that holds just the press stored.</summary>
            Override
        }

        private readonly string m_strFileName;

        public XMLPressDataSource(string strFileName)
        {
            m_strFileName = strFileName;
        }

        public override ArrayList ListPressNames()
        {
            ArrayList names = new ArrayList();
            // Names come in document order; an empty library gives an empty list.
            foreach (XmlElement element in Load().DocumentElement.ChildNodes)
            {
                names.Add(element.GetAttribute("Name"));
            }
            return names;
        }

        /// <summary>
        /// A missing attribute reads as an empty string, which fails the conversion and throws.
        /// XmlConvert uses the culture-independent XML formats, and the type name is parsed
        /// case-sensitively, unlike in the ini reader.
        /// </summary>
        public override Press LoadPress(string name)
        {
            XmlElement e = FindOrThrow(Load(), name);
            return PressFactory.Create(name,
                                       e.GetAttribute("Comments"),
                                       (EPressType)Enum.Parse(typeof(EPressType), e.GetAttribute("Type")),
                                       XmlConvert.ToInt32(e.GetAttribute("InkUnits")),
                                       XmlConvert.ToDouble(e.GetAttribute("ZoneWidth")),
                                       XmlConvert.ToDouble(e.GetAttribute("AlleyZoneWidth")),
                                       XmlConvert.ToInt32(e.GetAttribute("ZoneCount")),
                                       XmlConvert.ToBoolean(e.GetAttribute("TopZoneAscending")),
                                       XmlConvert.ToBoolean(e.GetAttribute("BottomZoneAscending")),
                                       XmlConvert.ToInt32(e.GetAttribute("TumblerLocation")));
        }

        public override void StorePress(Press press)
        {
            StorePress(press, EFileExistsMode.Append);
        }

        /// <summary>
        /// In Override mode the earlier contents of the file are discarded, and the saved file
        /// holds only this press. In Append mode an element with the same name is updated where it
        /// stands; otherwise a new one goes last.
        /// </summary>
        public void StorePress(Press press, EFileExistsMode mode)
        {
            XmlDocument doc = mode == EFileExistsMode.Override ? NewDocument() : Load();
            XmlElement e = Find(doc, press.GetPressName());
            if (e == null)
            {
                e = doc.CreateElement("Press");
                doc.DocumentElement.AppendChild(e);
            }

            // Every press writes all ten attributes so that LoadPress can read any element back. A
            // press that is not perfected writes TumblerLocation -1, and one that is not super
            // perfected writes BottomZoneAscending true.
            PressPerfected perfected = press as PressPerfected;
            PressSuperPerfected superPerfected = press as PressSuperPerfected;
            e.SetAttribute("Name", press.GetPressName());
            e.SetAttribute("Comments", press.GetPressComments());
            // For a value shared by aliases, ToString gives one of its names; LoadPress parses any
            // of them back to the same number.
            e.SetAttribute("Type", press.GetPressType().ToString());
            e.SetAttribute("InkUnits", XmlConvert.ToString(press.GetInkUnits()));
            e.SetAttribute("ZoneWidth", XmlConvert.ToString(press.ZoneWidth));
            e.SetAttribute("AlleyZoneWidth", XmlConvert.ToString(press.AlleyZoneWidth));
            e.SetAttribute("ZoneCount", XmlConvert.ToString(press.ZoneCount));
            e.SetAttribute("TopZoneAscending", XmlConvert.ToString(press.UseTopZoneAscending()));
            e.SetAttribute("BottomZoneAscending", XmlConvert.ToString(superPerfected == null || superPerfected.UseBottomZoneAscending()));
            e.SetAttribute("TumblerLocation", XmlConvert.ToString(perfected == null ? -1 : perfected.TumblerLocation));
            doc.Save(m_strFileName);
        }

        public override void RemovePress(string name)
        {
            XmlDocument doc = Load();
            doc.DocumentElement.RemoveChild(FindOrThrow(doc, name));
            doc.Save(m_strFileName);
        }

        /// <summary>
        /// Three file reads and two saves. An unknown currentName throws before anything changes.
        /// If newName is already taken, the store step overwrites that element, leaving one entry
        /// under newName with this press's data.
        /// </summary>
        public override void RenamePress(string currentName, string newName)
        {
            Press press = LoadPress(currentName);
            RemovePress(currentName);
            press.SetPressName(newName);
            StorePress(press);
        }

        /// <summary>
        /// True exactly when the file holds a press of that name.
        /// </summary>
        public override bool CanRemovePress(string name)
        {
            return Find(Load(), name) != null;
        }

        /// <summary>The file's document; an empty one where the file does not exist yet.</summary>
        private XmlDocument Load()
        {
            // The file is not created here; it first appears on a save.
            if (!File.Exists(m_strFileName))
            {
                return NewDocument();
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(m_strFileName);
            // Only the root element's name is checked, not its children.
            if (doc.DocumentElement.Name != "Presses")
            {
                throw new ApplicationException(string.Format("{0} is not a press file", m_strFileName));
            }
            return doc;
        }

        private static XmlDocument NewDocument()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("Presses"));
            return doc;
        }

        private XmlElement FindOrThrow(XmlDocument doc, string name)
        {
            XmlElement e = Find(doc, name);
            if (e == null)
            {
                throw new ApplicationException(string.Format("Press [ {0} ] not found in {1}", name, m_strFileName));
            }
            return e;
        }

        /// <summary>
        /// Matches the Name attribute exactly, case included, and returns the first match, so a
        /// later element with the same name is never found.
        /// </summary>
        private static XmlElement Find(XmlDocument doc, string name)
        {
            foreach (XmlElement element in doc.DocumentElement.ChildNodes)
            {
                if (element.GetAttribute("Name") == name)
                {
                    return element;
                }
            }
            return null;
        }
    }
}
