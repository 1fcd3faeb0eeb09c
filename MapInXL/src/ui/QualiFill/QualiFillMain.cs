/*
 * A dialog for qualitative fill settings that shows a colors panel and a caption panel. It copies
 * a QualiFillParam into their controls and writes the controls back into the same object. The
 * constructor must build both panels before createStatus registers the named statuses that enable
 * or disable caption controls, and must store the param before loadParam reads it. OK saves and
 * closes; Apply saves, redraws the active map, then reloads the param the map returns, so the
 * controls show what the map now holds. Colors and quality names travel as two parallel lists
 * matched by index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using com.aldaza.controls;

using MapInXL.vo;

namespace MapInXL.ui.QualiFill
{
    internal class QualiFillMain : ParamCanvas
    {
		private QualiFillParam _param;

		FillColors colorsCtrl;

		Caption captionCtrl;

        public void selectCustomPalette(List<Color> colors) 
        {
            // The palette box switches to entry 7 in every case. The given colors replace the
            // current ones only when the counts match; otherwise the qualities keep their colors.
            colorsCtrl.paletteBox.SelectedIndex = 7;
			if(colors.Count == colorsCtrl.qualities.Count)
			{
				List<com.aldaza.controls.Quality> _qualities = new List<com.aldaza.controls.Quality>();
				// Each quality keeps its name and takes the color at the same position, so
				// colors[0] goes to the first quality.
				for(int i = 0 ; i < colorsCtrl.qualities.Count ; i ++)
				{
					_qualities.Add(new com.aldaza.controls.Quality(colorsCtrl.qualities[i].name, colors[i]));
				}
				colorsCtrl.qualities = _qualities;
			}
        }

        public QualiFillParam param
        {
			get
			{
				return _param;
			}
        }

        public QualiFillMain(QualiFillParam param)
		{
            setTitle("Qualifying Filling");

			// Both panels must exist before createStatus runs, because it reads captionCtrl's
			// controls.
			this.colorsCtrl = new FillColors(this);
			this.addPanel("Qualifying Filling", colorsCtrl);

			this.captionCtrl = new Caption(this);
			this.addPanel("Caption", captionCtrl);

			createStatus();

			this._param = param;

            // Runs after createStatus because it ends by calling setStatus with status names
            // registered there.
            loadParam();
		}


		private void InitializeComponent()
        {
			this.SuspendLayout();

			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);

			//
			// QualiFillMain form caracteristics
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(238, 149);
			this.Name = "QualiFillMain";

			this.ResumeLayout(false);
        }
        
		public override void okBtn_Click(object sender, EventArgs e)
        {
            // The dialog stays open when saveParam returns false.
            if(saveParam())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
		}

		public override void applyBtn_Click(object sender, EventArgs e)
        {
            // The form is disabled and the wait cursor shown while the map is redrawn; both are
            // restored afterward whether or not the save succeeded.
            Cursor = Cursors.WaitCursor;
            this.Enabled = false;
            if(saveParam())
            {
                MapsManager.getInstance().activeMap.getQualiFillParam();
				MapsManager.getInstance().activeMap.invalidateMap(true);
				// Replaces the edited object with the param the active map now returns, then
				// refreshes the controls from it.
				this._param = MapsManager.getInstance().activeMap.getQualiFillParam();
                loadParam();
			}
            this.Enabled = true;
            Cursor = Cursors.Default;
		}

		private bool saveParam()
        {
            bool showAlert = false;
            //colors
			List<com.aldaza.controls.Quality> _qualities = colorsCtrl.qualities;
			List<Color> _colors = new List<Color>();
			List<string> _names = new List<string>();
			// Splits each quality into the colors and qualities lists at the same index, which
			// loadParam relies on when it pairs them again.
			for(int i = 0 ; i < _qualities.Count ; i ++)
			{
				_colors.Add(_qualities[i].color);
				_names.Add(_qualities[i].name);
			}
			this._param.colors = _colors;
			this._param.qualities = _names;
            
            //caption
            this._param.showCaption = captionCtrl.showCaptionBox.Checked;
            this._param.captionTitle = captionCtrl.captionTitleText.Text;
            try 
            {
                // If reading the selected item throws, for example with no selection, the first
                // font in the list is stored instead.
                this._param.captionFont = (string)captionCtrl.captionFontCombo.Items[captionCtrl.captionFontCombo.SelectedIndex];
            }
            catch (Exception) 
            {
                this._param.captionFont = (string)captionCtrl.captionFontCombo.Items[0];
            }

            this._param.captionAutoSize = captionCtrl.captionAutoSizeBox.Checked;
            try 
            {
                // Text that double.Parse rejects, such as empty text or "abc", stores a size of 1.
                this._param.captionSize = double.Parse(captionCtrl.captionSizeText.Text);
            }             
            catch (Exception) 
            {
                this._param.captionSize = 1;
            }
            
            this._param.captionBorder = captionCtrl.hasBorder.Checked;
            this._param.columnNumber = (int)captionCtrl.columnNumberBox.Value;
            		
            return !showAlert;
		}

		private void loadParam()
		{  
			//colors
			List<com.aldaza.controls.Quality> _qualities = new List<com.aldaza.controls.Quality>();
			// Loops over colors.Count and indexes qualities with the same i, so the names list
			// must be at least as long as the colors list or this throws.
			for(int i = 0 ; i < _param.colors.Count ; i ++)
			{
				_qualities.Add(new com.aldaza.controls.Quality(_param.qualities[i], _param.colors[i]));
			}
			colorsCtrl.qualities = _qualities;

			//caption
			captionCtrl.showCaptionBox.Checked = _param.showCaption;
            captionCtrl.captionTitleText.Text = _param.captionTitle;
            try 
            {
                // A font missing from the list gives IndexOf -1; the first entry is used only if
                // the assignment itself throws.
                captionCtrl.captionFontCombo.SelectedIndex = captionCtrl.captionFontCombo.Items.IndexOf(_param.captionFont);
            }
            catch (Exception) 
            {
                captionCtrl.captionFontCombo.SelectedIndex = 0;
            }
            captionCtrl.captionAutoSizeBox.Checked = _param.captionAutoSize;
            captionCtrl.captionSizeText.Text = _param.captionSize.ToString();
            captionCtrl.hasBorder.Checked = _param.captionBorder;
            captionCtrl.columnNumberBox.Value = _param.columnNumber;
            
            // The status follows the checkbox just loaded. A shown caption also applies autoSize
            // when that box is checked; otherwise hideCaption is set.
            if(captionCtrl.showCaptionBox.Checked)
            {
                showCaptionStatus();
            }
            else
            {
                setStatus("hideCaption");          
            }					
		}

        public void createStatus() 
        {
            // The show status enables the caption title, font, autosize, size and border controls;
            // columnNumberBox is not among them.
            ParamStatus showCaptionStatus = new ParamStatus("showCaption");
            showCaptionStatus.addEnable(captionCtrl.captionTitleText);
            showCaptionStatus.addEnable(captionCtrl.captionFontCombo);
            showCaptionStatus.addEnable(captionCtrl.captionAutoSizeBox);
            showCaptionStatus.addEnable(captionCtrl.captionSizeText);
            showCaptionStatus.addEnable(captionCtrl.hasBorder);
            this.addStatus(showCaptionStatus);

            // hideCaption and userSize are built with reverse from showCaption and autoSize, so
            // each pair acts on the same controls.
            ParamStatus hideCaptionStatus = showCaptionStatus.reverse("hideCaption");
            this.addStatus(hideCaptionStatus);
            		
            ParamStatus autoSizeStatus = new ParamStatus("autoSize");
            autoSizeStatus.addDisable(captionCtrl.captionSizeText);
            this.addStatus(autoSizeStatus);

			ParamStatus userSizeStatus = autoSizeStatus.reverse("userSize");
			this.addStatus(userSizeStatus);
		}        
        
        public override void showCaptionStatus() 
        {
            setStatus("showCaption");
            // Only autoSize is applied here; when the box is unchecked, no size status is set.
            if(captionCtrl.captionAutoSizeBox.Checked)
            {
                setStatus("autoSize");
            }
        }
    }
}
