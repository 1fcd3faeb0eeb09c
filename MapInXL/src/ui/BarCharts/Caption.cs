/*
 * Caption settings panel for bar charts: it fills the font list and passes each checkbox change to
 * the owning ParamCanvas as a status string.
 */
using System;
using System.Windows.Forms;

namespace MapInXL.ui.BarCharts
{
    public partial class Caption : UserControl
    {
        private ParamCanvas mainWindow;
        public Caption(ParamCanvas parent)
        {
            InitializeComponent();
            mainWindow = parent;
            // Adds each entry's value, not its key; the combo is set to sorted, so the
            // dictionary's order does not matter.
            foreach (System.Collections.DictionaryEntry entry in MapInXL.vo.Param.fonts)
                captionFontCombo.Items.Add((String)entry.Value);
        }

        private void showCaptionBox_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the caption goes through BarChartsMain, so the parent given to the
            // constructor must be one or this cast throws.
            if (showCaptionBox.Checked)
                ((BarChartsMain)mainWindow).showCaptionStatus();
            else
                mainWindow.setStatus("hideCaption");
        }

        private void captionAutoSizeBox_CheckedChanged(object sender, EventArgs e)
        {
            if (captionAutoSizeBox.Checked)
                mainWindow.setStatus("autoSize");
            else
                mainWindow.setStatus("userSize");
        }

        private void captionPrecAutoBox_CheckedChanged(object sender, EventArgs e)
        {
            if (captionPrecAutoBox.Checked)
                mainWindow.setStatus("fixedPrecision");
            else
                mainWindow.setStatus("choosePrecision");
        }

    }
}
