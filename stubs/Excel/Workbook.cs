// Stand-in for an Excel workbook (Microsoft.Office.Interop.Excel): saved to and opened from a
// file of its own format (XML) that keeps the cells, the pictures and the add-ins' custom XML
// parts. Saving raises the application's WorkbookBeforeSave, opening its WorkbookOpen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_WorkbookBeforeSaveEventHandler(Workbook Wb, bool SaveAsUI, ref bool Cancel);
    public delegate void AppEvents_WorkbookOpenEventHandler(Workbook Wb);

    public class Workbook
    {
        private Application _application;
        private string _fullName = "Book1";
        /// <summary>
        /// Starts empty, whereas Excel's collection also holds the workbook's built-in parts.
        /// </summary>
        private Office.Core.CustomXMLParts _parts = new Office.Core.CustomXMLParts();

        internal Workbook(Application application)
        {
            _application = application;
        }

        public string FullName
        {
            get { return _fullName; }
        }

        public Office.Core.CustomXMLParts CustomXMLParts
        {
            get { return _parts; }
        }

        public void SaveAs(string Filename)
        {
            bool cancel = false;
            _application.beforeSave(this, ref cancel);
            if (cancel)
            {
                return;
            }
            Worksheet sheet = (Worksheet)_application.ActiveSheet;
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            // An existing file is overwritten without asking, whereas Excel asks first when alerts
            // are on.
            using (XmlWriter w = XmlWriter.Create(Filename, settings))
            {
                w.WriteStartElement("workbook");
                for (int r = 0; r < sheet.grid.RowCount; r++)
                {
                    for (int c = 0; c < sheet.grid.ColumnCount; c++)
                    {
                        object v = sheet.get(r + 1, c + 1);
                        if (v != null)
                        {
                            w.WriteStartElement("cell");
                            w.WriteAttributeString("row", (r + 1).ToString());
                            w.WriteAttributeString("col", (c + 1).ToString());
                            w.WriteString(v.ToString());
                            w.WriteEndElement();
                        }
                    }
                }
                foreach (Shape shape in sheet.Shapes)
                {
                    w.WriteStartElement("picture");
                    w.WriteAttributeString("name", shape.Name);
                    w.WriteAttributeString("bounds", shape.Left + " " + shape.Top + " " + shape.Width + " " + shape.Height);
                    w.WriteBase64(shape.picture, 0, shape.picture.Length);
                    w.WriteEndElement();
                }
                foreach (Office.Core.CustomXMLPart part in _parts)
                {
                    w.WriteElementString("part", part.XML);
                }
                w.WriteEndElement();
            }
            _fullName = Filename;
        }

        internal void open(string filename)
        {
            Worksheet sheet = (Worksheet)_application.ActiveSheet;
            foreach (Shape shape in sheet.Shapes)
            {
                shape.Delete();
            }
            foreach (System.Windows.Forms.DataGridViewRow row in sheet.grid.Rows)
            {
                foreach (System.Windows.Forms.DataGridViewCell cell in row.Cells)
                {
                    cell.Value = null;
                }
            }
            _parts = new Office.Core.CustomXMLParts();
            XmlDocument doc = new XmlDocument();
            doc.Load(filename);
            foreach (XmlElement e in doc.DocumentElement.ChildNodes)
            {
                if (e.Name == "cell")
                {
                    sheet.set(int.Parse(e.GetAttribute("row")), int.Parse(e.GetAttribute("col")), e.InnerText);
                }
                else if (e.Name == "picture")
                {
                    string[] b = e.GetAttribute("bounds").Split(' ');
                    string file = Path.GetTempFileName();
                    File.WriteAllBytes(file, Convert.FromBase64String(e.InnerText));
                    sheet.Shapes.AddPicture(file, Office.Core.MsoTriState.msoFalse, Office.Core.MsoTriState.msoTrue,
                        float.Parse(b[0]), float.Parse(b[1]), float.Parse(b[2]), float.Parse(b[3])).Name = e.GetAttribute("name");
                }
                else if (e.Name == "part")
                {
                    _parts.Add(e.InnerText);
                }
            }
            _fullName = filename;
        }
    }

    public class Workbooks
    {
        private Application _application;

        internal Workbooks(Application application)
        {
            _application = application;
        }

        /// <summary>
        /// The stand-in has one workbook: opening a file loads it into that one.
        /// </summary>
        public Workbook Open(string Filename)
        {
            Workbook workbook = _application.ActiveWorkbook;
            workbook.open(Filename);
            _application.opened(workbook);
            return workbook;
        }
    }
}

namespace Microsoft.Office.Core
{
    /// <summary>
    /// Stand-in for the custom XML parts a workbook keeps for add-ins.
    /// </summary>
    public class CustomXMLParts : IEnumerable
    {
        internal List<CustomXMLPart> items = new List<CustomXMLPart>();

        public int Count
        {
            get { return items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return new List<CustomXMLPart>(items).GetEnumerator();
        }

        /// <summary>
        /// Office rejects XML that is not well formed when a part is added, but this stub keeps any
        /// text, so a bad part fails only later, when SelectByNamespace parses it.
        /// </summary>
        public CustomXMLPart Add(string XML)
        {
            CustomXMLPart part = new CustomXMLPart(this, XML);
            items.Add(part);
            return part;
        }

        /// <summary>
        /// The parts whose root element is in the namespace.
        /// </summary>
        public CustomXMLParts SelectByNamespace(string NamespaceURI)
        {
            CustomXMLParts found = new CustomXMLParts();
            foreach (CustomXMLPart part in items)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(part.XML);
                if (doc.DocumentElement.NamespaceURI == NamespaceURI)
                {
                    found.items.Add(part);
                }
            }
            return found;
        }
    }

    public class CustomXMLPart
    {
        private CustomXMLParts _parts;
        private string _xml;

        internal CustomXMLPart(CustomXMLParts parts, string xml)
        {
            _parts = parts;
            _xml = xml;
        }

        public string XML
        {
            get { return _xml; }
        }

        public void Delete()
        {
            _parts.items.Remove(this);
        }
    }
}
