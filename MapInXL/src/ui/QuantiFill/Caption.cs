using System;
using System.Windows.Forms;
using System.Collections;
using MapInXL.vo;

namespace MapInXL.ui.QuantiFill
{
    /// <summary>
    /// This caption panel is used to fill the caption parameters for the quantiles legend.<br/> 
    /// - the showCaptionBox is used to check if the caption has to be created or not.<br/> 
    /// - the captionTitleText contains the caption name for the legend.<br/>
    /// - the captionFontCombo contains the list of fonts used to display texts in the legend.<br/>
    /// - the captionAutoSizeBox allows to choose if the caption must have an automatic font size.<br/>
    /// - the captionSizeText contains the size of the font text.<br/>
    /// - the captionPrecAutoBox allows to choose if the numbers precision must by automatic.<br/> 
    /// - the captionPrecBefore is able to configure numbers precision before comma if automatic choose is false.<br/>
    /// - the captionPrecAfter is able to configure numbers precision after comma if automatic choose is false.<br/>
    /// - the captionPresentationLabel is a group of 4 radio buttons that let the user choose how the numbers are represented.<br/>
    /// </summary>
	public partial class Caption : UserControl
	{
		/// <summary>
		/// The dialog holding the caption, which applies the statuses the caption asks for.
		/// </summary>
		private ParamCanvas mainWindow;

		public Caption(ParamCanvas parent)
		{
			InitializeComponent();
			mainWindow = parent;
            // The combo is sorted, so fonts appear alphabetically whatever order Param.fonts holds
            // them in. Each entry's value must be a string.
            foreach (DictionaryEntry d in Param.fonts)
            {
                this.captionFontCombo.Items.Add((string)d.Value);                
            }
		}
		
		#region UI Event management
		/// <summary>
		/// This method updates the main window with the status coming from the showCaptionBox checkbox.
		/// </summary>
		void showCaptionBox_CheckedChanged(object sender, EventArgs e)
		{
			// Status names only take effect if the parent registered them with addStatus; unknown
			// names are ignored.
			if(showCaptionBox.Checked)
			{
                mainWindow.showCaptionStatus();
			} else {
				mainWindow.setStatus("hideCaption");
			}
		}
		/// <summary>
		/// This method updates the main window with the status coming from the captionAutoSizeBox checkbox.
		/// </summary>
		void captionAutoSizeBox_CheckedChanged(object sender, EventArgs e)
		{
			if(captionAutoSizeBox.Checked)
			{
				mainWindow.setStatus("autoSize");
			} else {
				mainWindow.setStatus("userSize");
			}
		}

        void captionPrecAutoBox_CheckedChanged(object sender, EventArgs e)
        {
            // Checked sends "fixedPrecision" and unchecked sends "choosePrecision".
            if (captionPrecAutoBox.Checked)
            {
                mainWindow.setStatus("fixedPrecision");
            }
            else
            {
                mainWindow.setStatus("choosePrecision");
            }
           
        }

		#endregion
	}
}
