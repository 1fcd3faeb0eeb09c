/*
 * A panel that sets one colour per data series in a grid that fills the panel. The qualities
 * property reads and writes the grid's list directly.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.aldaza.controls;

namespace MapInXL.ui.BarCharts
{
    /// <summary>
    /// The colour of each data series (the bars, or the slices of the pies), one row a series.
    /// </summary>
    public class BarColors : UserControl
    {
        private QualitiesGrid qualitiesGrid;

        public List<Quality> qualities
        {
            get { return qualitiesGrid.getQualities(); }
            set { qualitiesGrid.setQualities(value); }
        }

        public BarColors()
        {
            InitializeComponent();
            // Only colours are edited here, so the grid's symbols are turned off.
            qualitiesGrid.setSymbolVisible(false);
        }

        private void InitializeComponent()
        {
            this.qualitiesGrid = new QualitiesGrid();
            this.SuspendLayout();
            this.qualitiesGrid.Dock = DockStyle.Fill;
            this.qualitiesGrid.Name = "qualitiesGrid";
            this.Controls.Add(this.qualitiesGrid);
            this.Name = "BarColors";
            this.Size = new Size(340, 241);
            this.ResumeLayout(false);
        }
    }
}
