/*
 * Dialog for editing a BarChartsParam through three panels: Size, Colors and Caption. The
 * constructor builds the panels, then registers named enable/disable statuses over the caption
 * controls, then copies the parameter into the controls. OK and Apply both copy the controls back
 * into the same parameter object with saveParam. Apply then redraws the active map, refreshes the
 * ribbon and reloads from the map's current parameter. Only unparsable height, width or value
 * makes a save fail; other bad input falls back to defaults.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using com.aldaza.controls;
using System.Resources;

using MapInXL;
using MapInXL.vo;
using MapInXL.components;
using Microsoft.Office.Interop.Excel;
using com.aldaza.utils;

namespace MapInXL.ui.BarCharts
{
    class BarChartsMain : ParamCanvas
    {
        private BarChartsParam _param;

        private BarColors colorsCtrl;
        private BarChartsSize sizeCtrl;
        private Caption captionCtrl;

        public enum ParameterSelector { COLORS, SIZE };
        /// <summary>
        /// Write-only. Index 0 is SIZE and 1 is COLORS, matching the order in which the constructor
        /// adds the Size and Colors panels.
        /// </summary>
        public ParameterSelector selectedParameter
        {
            set
            {
                switch (value)
                {
                    case ParameterSelector.COLORS:
                        this.paramsListBox.SelectedIndex = 1;
                        break;
                    case ParameterSelector.SIZE:
                        this.paramsListBox.SelectedIndex = 0;
                        break;
                }
            }
        }

        public BarChartsParam param
        {
            get { return this._param; }
        }

        public BarChartsMain(BarChartsParam param)
        {
            setTitle("Bar Charts");

            this.sizeCtrl = new BarChartsSize();
            addPanel("Size", this.sizeCtrl);
            this.colorsCtrl = new BarColors();
            addPanel("Colors", this.colorsCtrl);
            // The caption panel is created before createStatus, because every registered status
            // refers to its controls.
            this.captionCtrl = new Caption(this);
            addPanel("Caption", this.captionCtrl);

            // Statuses must exist before loadParam, which ends by calling setStatus by name.
            createStatus();

            this._param = param;
            this.loadParam();
        }

        #region Initialize Component
        // *************************
        // * INITIALIZE COMPONENTS *
        // *************************

        private void InitializeComponent()
        {
            this.SuspendLayout();

            //
            // okBtn
            //
            this.okBtn.Click += new EventHandler(okBtn_Click);

            //
            // BarChartsMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(238, 149);
            this.HelpButton = false;
            this.Name = "BarChartsMain";
            this.ResumeLayout(false);
        }

        #endregion Initialize Component




        public override void okBtn_Click(object sender, EventArgs e)
        {
            // The form stays disabled while the save runs and is enabled again whether or not the
            // dialog closes.
            this.Cursor = Cursors.WaitCursor;
            Enabled = false;

            string error = null;
            bool saveResult = saveParam(out error);

            if (saveResult)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // error holds one line per field that failed to parse, so several faults are
                // reported at once.
                MessageBox.Show(error, "Invalid parameters");
            }

            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        public override void applyBtn_Click(object sender, EventArgs e)
        {
            string error = null;
            bool saveResult = saveParam(out error);

            if (saveResult)
            {
                Map map = MapsManager.getInstance().activeMap;
                map.getBarChartsParam();
                map.invalidateMap(true);
                Globals.MapinxlAddin.mainRibbon.invalidateBarChartsRibbon();
                // The local parameter is replaced by the one the map now returns, and the controls
                // are refilled from it, so the dialog shows what the map holds.
                this._param = MapsManager.getInstance().activeMap.getBarChartsParam();


                this.loadParam();
            }
            else
            {
                MessageBox.Show(error);
            }
        }

        /// <summary>
        /// Saves parameters for bar charts
        /// </summary>
        /// <returns>true if successful save</returns>
        private Boolean saveParam(out string error)
        {
            error = "";
            Boolean parseError = false;

            this._param.autoSize = this.sizeCtrl.cbAutoSize.Checked;
            // TryParse writes 0 into the field on failure, so a failed save still changes the
            // parameter. Every later field is also written, because nothing returns early.
            if (!Double.TryParse(this.sizeCtrl.heightBox.Text, out this._param.height))
            {
                error = "Height parameter incorrect\n";
                parseError = true;
            }

            if (!Double.TryParse(this.sizeCtrl.widthBox.Text, out this._param.width))
            {
                // Messages append, e.g. bad height and bad width give "Height parameter
                // incorrect\nWidth parameter incorrect\n".
                error += "Width parameter incorrect\n";
                parseError = true;
            }

            if (!Double.TryParse(this.sizeCtrl.valueBox.Text, out this._param.value))
            {
                error += "Value parameter incorrect\n";
                parseError = true;
            }

            // parsing qualities (name + color)
            List<Quality> qualities = this.colorsCtrl.qualities;
            // Splits each quality into two parallel lists that stay aligned by index. loadParam
            // depends on this alignment to rebuild them.
            List<Color> colors = new List<Color>();
            List<string> names = new List<string>();
            for (int i = 0; i < qualities.Count; i++)
            {
                colors.Add(qualities[i].color);
                names.Add(qualities[i].name);
            }
            this._param.colors = colors;
            this._param.qualities = names;

            //caption
            this._param.showCaption = this.captionCtrl.showCaptionBox.Checked;
            this._param.captionPropTitle = this.captionCtrl.captionTitleText.Text;
            this._param.captionQualiTitle = this.captionCtrl.qualiCaptionTitleText.Text;

            try
            {
                // With no selection SelectedIndex is -1, so Items[-1] throws and the first font is
                // used instead.
                this._param.captionFont = (String)this.captionCtrl.captionFontCombo.Items[this.captionCtrl.captionFontCombo.SelectedIndex];
            }
            catch (Exception)
            {
                this._param.captionFont = (String)this.captionCtrl.captionFontCombo.Items[0];
            }
            this._param.captionAutoSize = this.captionCtrl.captionAutoSizeBox.Checked;
            try
            {
                // An unparsable size silently becomes 1 and is not reported in error.
                this._param.captionSize = Double.Parse(this.captionCtrl.captionSizeText.Text);
            }
            catch (Exception)
            {
                this._param.captionSize = 1;
            }

            // precision
            this._param.captionAutoPrec = this.captionCtrl.captionPrecAutoBox.Checked;
            this._param.captionPrecBefore = (int)this.captionCtrl.captionPrecBefore.Value;
            this._param.captionPrecAfter = (int)this.captionCtrl.captionPrecAfter.Value;

            this._param.captionBorder = this.captionCtrl.hasBorder.Checked;
            this._param.columnNumber = (int)this.captionCtrl.columnNumberBox.Value;

            // Only the three numeric size fields decide the result. Caption and color values are
            // never rejected.
            return !parseError;
        }

        private void loadParam()
        {
            this.sizeCtrl.cbAutoSize.Checked = this._param.autoSize;
            this.sizeCtrl.heightBox.Text = this._param.height.ToString();
            this.sizeCtrl.widthBox.Text = this._param.width.ToString();
            this.sizeCtrl.valueBox.Text = this._param.value.ToString();

            // same thing for each qualities/colors
            List<Quality> qualities = new List<Quality>();
            // Counts by colors but also indexes qualities, so qualities must have at least as many
            // entries as colors.
            for (int i = 0; i < this._param.colors.Count; i++)
            {
                qualities.Add(new Quality(this._param.qualities[i], this._param.colors[i]));
            }
            this.colorsCtrl.qualities = qualities;

            //caption
            this.captionCtrl.showCaptionBox.Checked = this._param.showCaption;
            this.captionCtrl.captionTitleText.Text = this._param.captionPropTitle;
            this.captionCtrl.qualiCaptionTitleText.Text = this._param.captionQualiTitle;

            try
            {
                // When the stored font is not in the list, IndexOf gives -1, which clears the
                // selection. saveParam then falls back to the first font.
                this.captionCtrl.captionFontCombo.SelectedIndex = this.captionCtrl.captionFontCombo.Items.IndexOf(this._param.captionFont);
            }
            catch (Exception)
            {
                this.captionCtrl.captionFontCombo.SelectedIndex = 0;
            }
            this.captionCtrl.captionAutoSizeBox.Checked = this._param.captionAutoSize;
            this.captionCtrl.captionSizeText.Text = this._param.captionSize.ToString();

            this.captionCtrl.captionPrecAutoBox.Checked = this._param.captionAutoPrec;
            this.captionCtrl.captionPrecBefore.Value = this._param.captionPrecBefore;
            this.captionCtrl.captionPrecAfter.Value = this._param.captionPrecAfter;
            this.captionCtrl.hasBorder.Checked = this._param.captionBorder;

            this.captionCtrl.columnNumberBox.Value = this._param.columnNumber;

            // The status follows the checkbox just set from the parameter, so controls come up
            // enabled or disabled to match the loaded values.
            if (this.captionCtrl.showCaptionBox.Checked)
            {
                showCaptionStatus();
            }
            else
            {
                this.setStatus("hideCaption");
            }
        }


        public void createStatus()
        {
            // "showCaption" enables every caption input except the show checkbox itself. Each
            // status is registered together with its counterpart, built by reverse under the
            // opposite name.
            ParamStatus show = new ParamStatus("showCaption");
            show.addEnable(this.captionCtrl.captionTitleText);
            show.addEnable(this.captionCtrl.qualiCaptionTitleText);
            show.addEnable(this.captionCtrl.captionFontCombo);
            show.addEnable(this.captionCtrl.captionAutoSizeBox);
            show.addEnable(this.captionCtrl.captionSizeText);
            show.addEnable(this.captionCtrl.captionPrecAutoBox);
            show.addEnable(this.captionCtrl.captionPrecBefore);
            show.addEnable(this.captionCtrl.captionPrecAfter);
            show.addEnable(this.captionCtrl.hasBorder);
            this.addStatus(show);

            ParamStatus hide2 = show.reverse("hideCaption");
            this.addStatus(hide2);

            ParamStatus autoSize = new ParamStatus("autoSize");
            // "autoSize" disables only the manual caption size box.
            autoSize.addDisable(this.captionCtrl.captionSizeText);
            this.addStatus(autoSize);

            ParamStatus userSize = autoSize.reverse("userSize");
            this.addStatus(userSize);

            // Set when automatic precision is checked, disabling the two manual precision inputs.
            ParamStatus fixedPrec = new ParamStatus("fixedPrecision");
            fixedPrec.addDisable(this.captionCtrl.captionPrecBefore);
            fixedPrec.addDisable(this.captionCtrl.captionPrecAfter);
            this.addStatus(fixedPrec);

            ParamStatus autoPrec = fixedPrec.reverse("choosePrecision");
            this.addStatus(autoPrec);
        }

        public override void showCaptionStatus()
        {
            this.setStatus("showCaption");
            if (this.captionCtrl.captionAutoSizeBox.Checked)
            {
                // Set after "showCaption", which enables these same controls, so the disabling
                // statuses are applied last.
                this.setStatus("autoSize");
            }
            if (this.captionCtrl.captionPrecAutoBox.Checked)
            {
                this.setStatus("fixedPrecision");
            }
        }
    }
}
