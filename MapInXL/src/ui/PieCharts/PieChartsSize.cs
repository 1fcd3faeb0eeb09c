/*
 * Pie-chart sizing panel whose properties read and write its checkboxes, angle spinner and two
 * text boxes; ticking automatic size disables the size and value boxes.
 */
using System;
using System.Windows.Forms;

namespace MapInXL.ui.PieCharts
{
    public partial class PieChartsSize : UserControl
    {
        public bool proportional
        {
            get { return proportionalBox.Checked; }
            set { proportionalBox.Checked = value; }
		}
		
		public bool autoSize
		{
            get { return autoSizeBox.Checked; }
            set { autoSizeBox.Checked = value; }
		}

        public double angle
        {
            // The setter throws if the value lies outside the spinner's 0 to 360 range.
            get { return (double)angleBox.Value; }
            set { angleBox.Value = (decimal)value; }
		}

		public double size
		{
			get 
			{ 
				// Empty or non-numeric text returns 0, so 0 cannot be told apart from bad input.
				try
				{
                    return Double.Parse(sizeBox.Text);
				}
				catch
				{
				    return 0;
                }
			}
			set
			{
				sizeBox.Text = value.ToString();
			}
		}
		public double value
		{
			get
			{
				try
				{
                    return Double.Parse(valueBox.Text);
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				valueBox.Text = value.ToString();
			}
		}
		
		public PieChartsSize()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs only on a change, including one made by the autoSize setter; both boxes start
        /// enabled because the box starts unchecked.
        /// </summary>
        private void cbAutoSize_CheckedChanged(object sender, EventArgs e)
        {
			if(autoSizeBox.Checked)
			{
			    sizeBox.Enabled = false;
                valueBox.Enabled = false;
			}
			else
			{
			    sizeBox.Enabled = true;
                valueBox.Enabled = true;
            }
        }    
    }
}
