// Stand-in for the Visual Studio Tools for Office ribbon (Microsoft.Office.Tools.Ribbon): a ribbon
// of tabs, groups, buttons and toggle buttons, shown by the host as a strip of Windows Forms
// buttons and check buttons. Clicks are raised with RibbonControlEventArgs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Office.Tools.Ribbon
{
    /// <summary>
    /// The ribbons of an add-in, as the add-in's generated code sees them.
    /// </summary>
    public class RibbonReadOnlyCollection
    {
    }

    public class RibbonControlEventArgs : EventArgs
    {
        private RibbonControl _control;

        public RibbonControl Control
        {
            get { return _control; }
        }

        public RibbonControlEventArgs(RibbonControl control)
        {
            _control = control;
        }
    }

    public class RibbonControl
    {
        private string _label = "";
        private bool _enabled = true;
        private bool _visible = true;
        internal Control view;

        public string Name = "";

        public string Label
        {
            get { return _label; }
            set { _label = value; if (view != null) view.Text = value; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; if (view != null) view.Enabled = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; if (view != null) view.Visible = value; }
        }

        internal virtual Control createView()
        {
            return new Label();
        }

        internal Control render()
        {
            view = createView();
            view.Text = _label;
            view.Enabled = _enabled;
            view.Visible = _visible;
            view.AutoSize = true;
            return view;
        }
    }

    public class RibbonButton : RibbonControl
    {
        public event EventHandler<RibbonControlEventArgs> Click;

        /// <summary>
        /// Raises Click, as a click on the button does.
        /// </summary>
        public void PerformClick()
        {
            if (Click != null)
            {
                Click(this, new RibbonControlEventArgs(this));
            }
        }

        internal override Control createView()
        {
            Button button = new Button();
            button.Click += (s, e) => PerformClick();
            return button;
        }
    }

    public class RibbonToggleButton : RibbonControl
    {
        private bool _checked;

        public event EventHandler<RibbonControlEventArgs> Click;

        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; if (view != null) ((CheckBox)view).Checked = value; }
        }

        /// <summary>
        /// Flips Checked and raises Click, as a click on the toggle does.
        /// </summary>
        public void PerformClick()
        {
            Checked = !_checked;
            if (Click != null)
            {
                Click(this, new RibbonControlEventArgs(this));
            }
        }

        internal override Control createView()
        {
            CheckBox box = new CheckBox();
            box.Appearance = Appearance.Button;
            box.Checked = _checked;
            box.Click += (s, e) => { _checked = !box.Checked; PerformClick(); };
            return box;
        }
    }

    public class RibbonGroup : RibbonControl
    {
        public List<RibbonControl> Items = new List<RibbonControl>();

        internal override Control createView()
        {
            GroupBox box = new GroupBox();
            FlowLayoutPanel flow = new FlowLayoutPanel();
            flow.Location = new Point(3, 16);
            flow.AutoSize = true;
            flow.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            box.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            foreach (RibbonControl item in Items)
            {
                flow.Controls.Add(item.render());
            }
            box.Controls.Add(flow);
            return box;
        }
    }

    public class RibbonTab : RibbonControl
    {
        public List<RibbonGroup> Groups = new List<RibbonGroup>();
    }

    public class OfficeRibbon
    {
        public List<RibbonTab> Tabs = new List<RibbonTab>();

        /// <summary>
        /// The ribbon as the host shows it: every group of every tab in a row.
        /// </summary>
        public Control createView()
        {
            FlowLayoutPanel strip = new FlowLayoutPanel();
            strip.Dock = DockStyle.Top;
            strip.AutoSize = true;
            strip.BackColor = SystemColors.ControlLight;
            foreach (RibbonTab tab in Tabs)
            {
                foreach (RibbonGroup group in tab.Groups)
                {
                    strip.Controls.Add(group.render());
                }
            }
            return strip;
        }
    }
}
