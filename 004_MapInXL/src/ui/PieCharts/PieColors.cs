using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.aldaza.controls;

namespace MapInXL.ui.PieCharts
{
    /// <summary>
    /// The colour of each slice, one row per data series.
    /// </summary>
    public class PieColors : UserControl
    {
        private QualitiesGrid qualitiesGrid;

        public List<Quality> qualities
        {
            get { return qualitiesGrid.getQualities(); }
            set { qualitiesGrid.setQualities(value); }
        }

        public PieColors()
        {
            InitializeComponent();
            qualitiesGrid.setSymbolVisible(false);
        }

        private void InitializeComponent()
        {
            this.qualitiesGrid = new QualitiesGrid();
            this.SuspendLayout();
            this.qualitiesGrid.Dock = DockStyle.Fill;
            this.qualitiesGrid.Name = "qualitiesGrid";
            this.Controls.Add(this.qualitiesGrid);
            this.Name = "PieColors";
            this.Size = new Size(340, 241);
            this.ResumeLayout(false);
        }
    }
}
