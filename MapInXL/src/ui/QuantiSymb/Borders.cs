/*
 * Border settings panel exposing a colour, an on/off checkbox and a thickness text box; unchecking
 * the box disables the thickness panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MapInXL.ui.QuantiSymb
{
    public partial class Borders : UserControl
    {
        public Color borderColor
        {
            get
            {
                return borderCustomBox.color;
            }
            set
            {
                borderCustomBox.color = value;
            }
        }

        public bool hasBorder
        {
            get { return autoWidthBox.Checked; }
            set { autoWidthBox.Checked = value; }
        }
        public double borderThickness
        {
            get
            {
                // Empty or unparsable text returns 0 instead of throwing.
                try
                {
                    return Double.Parse(customWidthBox.Text);
                }
                catch(Exception ex)
                {
                    return 0;
                }
            }
            set
            {
                customWidthBox.Text = value.ToString();
            }
        }

        public Borders()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The checkbox starts checked, so the panel starts enabled; this runs only on changes,
        /// including those made by the hasBorder setter.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            customWidthPanel.Enabled = autoWidthBox.Checked;
        }
    }
}
