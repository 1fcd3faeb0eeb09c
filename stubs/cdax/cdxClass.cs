// Stand-in for the mapping engine (the "cdax" ActiveX control and its COM interop, assembly
// Interop.cdaxLib). The engine is a renderer and is not rebuilt here: this class keeps a loaded
// diagram as named modules holding trees of tags with text values, walks and edits that tree as
// the real control's cd_* calls do, and answers 1 for success and 0 for failure. It accepts no
// licence text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace cdaxLib
{
    public class cdxClass
    {
        /// <summary>
        /// One tag of a module: a name, a text value and the tags under it.
        /// </summary>
        private class Node
        {
            public string name;
            public string value = "";
            public Node parent;
            public List<Node> children = new List<Node>();

            public Node(string name, Node parent)
            {
                this.name = name;
                this.parent = parent;
            }

            public Node add(string childName)
            {
                Node child = new Node(childName, this);
                children.Add(child);
                return child;
            }

            public Node find(string childName)
            {
                return children.Find(n => n.name == childName);
            }

            public Node copy(Node newParent)
            {
                Node clone = new Node(name, newParent);
                clone.value = value;
                foreach (Node child in children)
                {
                    clone.children.Add(child.copy(clone));
                }
                return clone;
            }

            /// <summary>
            /// A colour written as RGB#rrggbb goes through to the red255, green255 and blue255
            /// tags under the node.
            /// </summary>
            public void setValue(string newValue)
            {
                value = newValue;
                if (newValue.StartsWith("RGB#") && newValue.Length == 10)
                {
                    string[] channels = { "red255", "green255", "blue255" };
                    for (int i = 0; i < 3; i++)
                    {
                        Node channel = find(channels[i]) ?? add(channels[i]);
                        channel.value = Convert.ToInt32(newValue.Substring(4 + 2 * i, 2), 16).ToString();
                    }
                }
            }
        }

        private List<Node> _modules = new List<Node>();
        private Node _parent;
        private Node _current;
        private string _paramPath = "";
        private string _error = "";

        private static string machineCode()
        {
            uint hash = 2166136261;
            foreach (char c in Environment.MachineName.ToUpperInvariant())
            {
                hash = (hash ^ c) * 16777619;
            }
            return hash.ToString("X8");
        }

        public virtual void cd_getlicence(ref string ret)
        {
            ret = "NO VALID LICENCE FOR THIS COMPUTER\nCOMPUTER CODE: " + machineCode() + ".";
        }

        public virtual void cd_setlicence(string text, ref short ret)
        {
            _error = "licence refused";
            ret = 0;
        }

        public virtual void cd_setparam(string path, ref short ret)
        {
            ret = (short)(Directory.Exists(path) ? 1 : 0);
            if (ret == 1)
            {
                _paramPath = path;
            }
        }

        public virtual void cd_geterr(out string ret)
        {
            ret = _error;
        }

        /// <summary>
        /// Loads a diagram file: one tag a line, two spaces of indent a level, the name then the
        /// value after one space; "module name kind" lines start the modules.
        /// </summary>
        public virtual void cd_setdiagfile(string path, short execute, out short ret)
        {
            ret = 0;
            List<Node> modules = new List<Node>();
            try
            {
                List<Node> levels = new List<Node>();
                foreach (string rawLine in File.ReadAllLines(path))
                {
                    string line = rawLine.TrimEnd();
                    if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                    {
                        continue;
                    }
                    int depth = (line.Length - line.TrimStart().Length) / 2;
                    string text = line.Trim();
                    int space = text.IndexOf(' ');
                    string name = space < 0 ? text : text.Substring(0, space);
                    string value = space < 0 ? "" : text.Substring(space + 1);
                    Node node;
                    if (depth == 0)
                    {
                        if (name != "module" || value.Length == 0)
                        {
                            throw new Exception("line outside a module: " + text);
                        }
                        string[] parts = value.Split(' ');
                        node = new Node(parts[0], null);
                        node.value = parts.Length > 1 ? parts[1] : "";
                        modules.Add(node);
                    }
                    else
                    {
                        if (depth > levels.Count)
                        {
                            throw new Exception("bad indent: " + text);
                        }
                        node = levels[depth - 1].add(name);
                        node.setValue(value);
                    }
                    levels.RemoveRange(depth, levels.Count - depth);
                    levels.Add(node);
                }
                _modules = modules;
                cd_close();
                ret = 1;
                if (execute != 0)
                {
                    cd_execute(ref ret);
                }
            }
            catch (Exception e)
            {
                _error = e.Message;
            }
        }

        /// <summary>
        /// Checks that every linked file exists, reads the map bounds and the data files, and
        /// fills the automatic thresholds of each quantification module with equal intervals
        /// over its data module's values.
        /// </summary>
        public virtual void cd_execute(ref short ret)
        {
            ret = 0;
            try
            {
                _rows.Clear();
                foreach (Node m in _modules)
                {
                    Node path = m.find("path");
                    if (path == null || path.value.Length == 0)
                    {
                        continue;
                    }
                    if (!File.Exists(path.value))
                    {
                        throw new Exception(m.name + ": file not found " + path.value);
                    }
                    if (m.value == "map")
                    {
                        readMapBounds(m, path.value);
                    }
                    else if (m.value == "data")
                    {
                        _rows[m.name] = readData(path.value);
                    }
                }
                foreach (Node m in _modules)
                {
                    if (m.value == "quantification")
                    {
                        quantify(m);
                    }
                }
                ret = 1;
            }
            catch (Exception e)
            {
                _error = e.Message;
            }
        }

        private Dictionary<string, List<double>> _rows = new Dictionary<string, List<double>>();

        /// <summary>
        /// A data file is a header line then one tab-separated line per row: id, value.
        /// </summary>
        private static List<double> readData(string path)
        {
            List<double> values = new List<double>();
            string[] lines = File.ReadAllLines(path);
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split('\t');
                double v;
                if (cells.Length > 1 && double.TryParse(cells[1], out v))
                {
                    values.Add(v);
                }
                else
                {
                    values.Add(double.NaN);
                }
            }
            return values;
        }

        private void quantify(Node m)
        {
            Node data = m.find("data");
            Node classes = m.find("class_nb");
            Node auto = m.find("auto_thresholds");
            List<double> values;
            int count;
            if (data == null || classes == null || auto == null || !_rows.TryGetValue(data.value, out values))
            {
                return;
            }
            values = values.FindAll(v => !double.IsNaN(v));
            if (values.Count == 0 || !int.TryParse(classes.value, out count) || count < 1)
            {
                throw new Exception(m.name + ": no data to quantify");
            }
            double min = values[0], max = values[0];
            foreach (double v in values)
            {
                min = Math.Min(min, v);
                max = Math.Max(max, v);
            }
            auto.children.Clear();
            for (int i = 0; i <= count; i++)
            {
                auto.add("item").value = (min + i * (max - min) / count).ToString();
            }
        }

        /// <summary>
        /// Reads the bounds record of a map file into map_bounds (bottom_left and top_right).
        /// </summary>
        private static void readMapBounds(Node m, string path)
        {
            Node bounds = m.find("map_bounds");
            if (bounds == null)
            {
                return;
            }
            using (BinaryReader br = new BinaryReader(File.OpenRead(path)))
            {
                bool vect = false;
                br.BaseStream.Seek(12, SeekOrigin.Begin);
                while (true)
                {
                    long pos = br.BaseStream.Position;
                    short type = br.ReadInt16();
                    br.ReadInt16();
                    int length = br.ReadInt32();
                    if (type == -1)
                    {
                        break;
                    }
                    if (type == 1)
                    {
                        br.BaseStream.Seek(pos + 20, SeekOrigin.Begin);
                        vect = br.ReadByte() != 0;
                    }
                    else if (type == 2)
                    {
                        while (br.ReadByte() != 0) { }
                        int nbPt = br.ReadInt32();
                        br.BaseStream.Seek(8 * nbPt, SeekOrigin.Current);
                        double[] d = new double[6];
                        for (int i = 0; i < (vect ? 6 : 4); i++)
                        {
                            d[i] = br.ReadDouble();
                        }
                        // left, bottom, right, top
                        double[] lbrt = vect ? new double[] { d[1], d[0], d[4], d[3] } : new double[] { d[0], d[1], d[2], d[3] };
                        setPoint(bounds, "bottom_left", lbrt[0], lbrt[1]);
                        setPoint(bounds, "top_right", lbrt[2], lbrt[3]);
                        return;
                    }
                    br.BaseStream.Seek(pos + length, SeekOrigin.Begin);
                }
            }
        }

        private static void setPoint(Node bounds, string name, double x, double y)
        {
            Node point = bounds.find(name) ?? bounds.add(name);
            point.children.Clear();
            point.add("x_val").value = x.ToString(System.Globalization.CultureInfo.GetCultureInfo("en-GB"));
            point.add("y_val").value = y.ToString(System.Globalization.CultureInfo.GetCultureInfo("en-GB"));
        }

        /// <summary>
        /// Writes a PNG of the asked size showing what the engine holds: each module, the files it
        /// reads, its number of data rows and its palette swatches. No geography is drawn.
        /// </summary>
        public virtual void cd_exppng(string path, short width, short height, string banner, out short ret)
        {
            ret = 0;
            try
            {
                using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(Math.Max((int)width, 1), Math.Max((int)height, 1)))
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
                using (System.Drawing.Font font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8))
                {
                    g.Clear(System.Drawing.Color.White);
                    float y = 2;
                    if (!string.IsNullOrEmpty(banner))
                    {
                        g.DrawString(banner, font, System.Drawing.Brushes.Black, 2, y);
                        y += 14;
                    }
                    foreach (Node m in _modules)
                    {
                        StringBuilder line = new StringBuilder(m.name);
                        Node file = m.find("path");
                        if (file != null && file.value.Length > 0)
                        {
                            line.Append(" - " + Path.GetFileName(file.value.Replace('\\', '/')));
                        }
                        if (_rows.ContainsKey(m.name))
                        {
                            line.Append(" - " + _rows[m.name].Count + " rows");
                        }
                        g.DrawString(line.ToString(), font, System.Drawing.Brushes.Black, 2, y);
                        y += 14;
                        Node palette = m.find("fill_list");
                        if (palette != null)
                        {
                            float x = 12;
                            foreach (Node item in palette.children)
                            {
                                System.Drawing.Color c = swatch(item);
                                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(c))
                                {
                                    g.FillRectangle(brush, x, y, 12, 12);
                                }
                                x += 14;
                            }
                            y += 14;
                        }
                    }
                    bmp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
                }
                ret = 1;
            }
            catch (Exception e)
            {
                _error = e.Message;
            }
        }

        private static System.Drawing.Color swatch(Node item)
        {
            Node colour = item.children.Count > 0 ? item.children[0] : item;
            int[] rgb = new int[3];
            string[] channels = { "red255", "green255", "blue255" };
            for (int i = 0; i < 3; i++)
            {
                Node channel = colour.find(channels[i]);
                if (channel != null)
                {
                    int.TryParse(channel.value, out rgb[i]);
                }
            }
            return System.Drawing.Color.FromArgb(rgb[0], rgb[1], rgb[2]);
        }

        private Node module(string name)
        {
            return _modules.Find(m => m.name == name);
        }

        public virtual void cd_open(string module_name, ref short ret)
        {
            Node found = module(module_name);
            ret = (short)(found != null ? 1 : 0);
            if (found != null)
            {
                _parent = found;
                _current = found.children.Count > 0 ? found.children[0] : null;
            }
        }

        public virtual void cd_close()
        {
            _parent = null;
            _current = null;
        }

        public virtual void cd_tag(string tag, ref short ret)
        {
            Node found = _parent == null ? null : _parent.find(tag);
            ret = (short)(found != null ? 1 : 0);
            if (found != null)
            {
                _current = found;
            }
        }

        public virtual void cd_index(int index, ref short ret)
        {
            bool ok = _parent != null && index >= 1 && index <= _parent.children.Count;
            ret = (short)(ok ? 1 : 0);
            if (ok)
            {
                _current = _parent.children[index - 1];
            }
        }

        public virtual void cd_down(ref short ret)
        {
            ret = (short)(_current != null ? 1 : 0);
            if (_current != null)
            {
                _parent = _current;
                _current = _parent.children.Count > 0 ? _parent.children[0] : null;
            }
        }

        public virtual void cd_up(ref short ret)
        {
            bool ok = _parent != null && _parent.parent != null;
            ret = (short)(ok ? 1 : 0);
            if (ok)
            {
                _current = _parent;
                _parent = _parent.parent;
            }
        }

        public virtual void cd_getcount(ref int count, ref short ret)
        {
            ret = (short)(_current != null ? 1 : 0);
            if (_current != null)
            {
                count = _current.children.Count;
            }
        }

        /// <summary>
        /// New entries copy the last one, so a list of colours grows with colour entries.
        /// </summary>
        public virtual void cd_setcount(int newcount, ref short ret)
        {
            ret = (short)(_current != null && newcount >= 0 ? 1 : 0);
            if (ret == 1)
            {
                List<Node> list = _current.children;
                if (newcount < list.Count)
                {
                    list.RemoveRange(newcount, list.Count - newcount);
                }
                while (list.Count < newcount)
                {
                    list.Add(list.Count > 0 ? list[list.Count - 1].copy(_current) : new Node("item", _current));
                }
            }
        }

        public virtual void cd_getvalue(ref string value, ref short ret)
        {
            ret = (short)(_current != null ? 1 : 0);
            if (_current != null)
            {
                value = _current.value;
            }
        }

        public virtual void cd_setvalue(string newval, ref short ret)
        {
            ret = (short)(_current != null ? 1 : 0);
            if (_current != null)
            {
                _current.setValue(newval);
            }
        }
    }
}
