/*
 * Edits the portions map settings in a dialog that builds three panels (Size, Colors, Caption).
 * Values from a PortionsParam fill the panels on open, and are written back by saveParam when OK
 * or Apply is pressed. The constructor must create the panels before createStatus, which registers
 * named enable and disable states over the caption controls, and must set _param before loadParam
 * reads it. Apply writes the values, redraws the active map and refreshes the ribbon, then reloads
 * the form from the map's stored settings.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using MapInXL.vo;
using Caption = MapInXL.ui.PieCharts.Caption;
using MapInXL.ui.QuantiSymb;

#endregion

namespace MapInXL.ui.Portions
{
    class PortionsMain : ParamCanvas
    {
        private PortionsParam _param;
        private SectorsColors colorsCtrl;
        private QuantiSymbSize sizeCtrl;
        private Caption captionCtrl;

        public enum ParameterSelector { COLORS, SIZE};

        /// <summary>
        /// Write-only. SIZE maps to list index 0 and COLORS to index 1, the same positions the Size
        /// and Colors panels take in the constructor's addPanel calls; other values change nothing.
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
                    default:
                        break;
                }
            }
        }
        public PortionsParam param
        {
            get { return _param; }
        }


        public PortionsMain(PortionsParam param)
            : base()
        {
            setTitle("Portions");
           
            sizeCtrl = new QuantiSymbSize();
            this.addPanel("Size", sizeCtrl);
            colorsCtrl = new SectorsColors();
            this.addPanel("Colors", colorsCtrl);
            captionCtrl = new Caption(this);
            this.addPanel("Caption", captionCtrl);

            
            createStatus();
            _param = param;
            loadParam();
        }
        private void InitializeComponent()
        {

            this.SuspendLayout();


            this.okBtn.Click += new EventHandler(this.okBtn_Click);

            //
            // SectorsMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.ClientSize = new System.Drawing.Size(238, 149);
            this.Name = "SectorsMain";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The dialog closes with OK only when every field parses; otherwise the collected error
        /// lines are shown and the form stays open for correction.
        /// </summary>
        public override void okBtn_Click(object sender, EventArgs e)
        {
            string error;
            if (saveParam(out error))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(error, "Invalid parameters");
            }
        }
        /// <summary>
        /// The form is disabled during the save and redraw so it takes no input. It is re-enabled
        /// on both the success path and the error path.
        /// </summary>
        public override void applyBtn_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.Enabled = false;

            string error;

            if (saveParam(out error))
            {

                MapsManager.getInstance().activeMap.getPortionsParam();
                MapsManager.getInstance().activeMap.invalidateMap(true);

                Globals.MapinxlAddin.mainRibbon.invalidatePortionsRibbon();

                // _param is replaced with the active map's stored settings and shown again, so the
                // form displays what the map actually holds after the apply.
                _param = MapsManager.getInstance().activeMap.getPortionsParam();

                loadParam();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(error);
            }

            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// res flags a failure and is negated on return. Both numeric fields are checked, so the
        /// error can list both problems. The remaining fields are copied into _param even when a
        /// parse fails, and double.TryParse sets a failed field to 0: with size "abc" and value
        /// "2", _param.size becomes 0, the error reads "Size parameter incorrect\n", and false is
        /// returned.
        /// </summary>
        private bool saveParam( out string error)
        {
            error = "";
            bool res = false;
            _param.autoSize = sizeCtrl.autoSizeBox.Checked;
            if (double.TryParse(sizeCtrl.sizeBox.Text, out _param.size) == false)
            {
                error = "Size parameter incorrect\n";
                res = true;
            }
            if (double.TryParse(sizeCtrl.valueBox.Text, out _param.value) == false)
            {
                error += "Value parameter incorrect\n";
                res = true;
            }
            _param.data1Color = colorsCtrl.data1Color;
            _param.data2Color = colorsCtrl.data2Color;
            _param.borderColor = colorsCtrl.borderColor;
            _param.showCaption = captionCtrl.showCaptionBox.Checked;
            _param.captionPropTitle = captionCtrl.captionTitleText.Text;
            _param.captionQualiTitle = captionCtrl.qualiCaptionTitleText.Text;
            // With no font selected, SelectedIndex is -1 and the indexer throws, so the first
            // listed font is used instead.
            try{_param.captionFont = (string)captionCtrl.captionFontCombo.Items[captionCtrl.captionFontCombo.SelectedIndex];}
            catch { _param.captionFont = (string)captionCtrl.captionFontCombo.Items[0]; };
            _param.captionAutoSize = captionCtrl.captionAutoSizeBox.Checked;
            // Caption size text that does not parse falls back to 1 and adds no error message.
            try{_param.captionSize = double.Parse(captionCtrl.captionSizeText.Text);}
            catch { _param.captionSize = 1;};
            _param.captionStepsValues = captionCtrl.captionStepsValues;
            _param.captionSteps = captionCtrl.captionStepCount;
            _param.autoStep = captionCtrl.isAutoStep();
            _param.captionBorder = captionCtrl.hasBorder.Checked;
            _param.columnNumber = (int)captionCtrl.columnNumberBox.Value;
            return (!res);

        }

        /// <summary>
        /// Copies _param into the three panels, the reverse of saveParam, and then applies the
        /// caption state that matches the checkbox.
        /// </summary>
        private void loadParam()
        {

            this.sizeCtrl.valueBox.Text = _param.value.ToString();
            this.sizeCtrl.sizeBox.Text = _param.size.ToString();
            this.sizeCtrl.autoSizeBox.Checked = _param.autoSize;
   
            this.colorsCtrl.data1Color = _param.data1Color;
            this.colorsCtrl.data2Color = _param.data2Color;
            this.colorsCtrl.borderColor =_param.borderColor;
        
            this.captionCtrl.showCaptionBox.Checked = _param.showCaption;
            this.captionCtrl.captionTitleText.Text = _param.captionPropTitle;
            this.captionCtrl.qualiCaptionTitleText.Text = _param.captionQualiTitle;
            // A font missing from the list gives IndexOf -1, which leaves the combo with no
            // selection, so a later saveParam stores the first font.
            try{this.captionCtrl.captionFontCombo.SelectedIndex = this.captionCtrl.captionFontCombo.Items.IndexOf(_param.captionFont);}
            catch { this.captionCtrl.captionFontCombo.SelectedIndex = 0;};
            this.captionCtrl.captionAutoSizeBox.Checked = _param.captionAutoSize;
            try{this.captionCtrl.captionSizeText.Text = _param.captionSize.ToString();}
            catch { this.captionCtrl.captionSizeText.Text = "0"; };
            this.captionCtrl.captionStepsValues = _param.captionStepsValues;
            this.captionCtrl.captionStepCount = _param.captionSteps;
            this.captionCtrl.autoStep = _param.autoStep;
            this.captionCtrl.hasBorder.Checked = _param.captionBorder;
            this.captionCtrl.columnNumberBox.Value = (decimal)_param.columnNumber;
            if (this.captionCtrl.showCaptionBox.Checked)
            {
                showCaptionStatus();
            }
            else setStatus("hideCaption");
        }

      

        /// <summary>
        /// Must run after the constructor creates captionCtrl, because each state records that
        /// panel's controls.
        /// </summary>
        public void createStatus()
        {
            ParamStatus ps = new ParamStatus("showCaption");

            ps.addEnable(this.captionCtrl.captionTitleText);
            ps.addEnable(this.captionCtrl.qualiCaptionTitleText);
            ps.addEnable(this.captionCtrl.captionFontCombo);
            ps.addEnable(this.captionCtrl.captionAutoSizeBox);
            ps.addEnable(this.captionCtrl.captionSizeText);
            ps.addEnable(this.captionCtrl.hasBorder);
            this.addStatus(ps);

            // hideCaption is built with reverse from showCaption and covers the same six controls.
            ParamStatus ps2 = ps.reverse("hideCaption");
            this.addStatus(ps2);

            ps = new ParamStatus("autoSize");
            ps.addDisable(this.captionCtrl.captionSizeText);

            this.addStatus(ps);


            // After ps is reassigned it holds autoSize, so userSize and choosePrecision are both
            // built with reverse from autoSize, not from showCaption.
            ps2 = ps.reverse("userSize");
            this.addStatus(ps2);
            ps2 = ps.reverse("choosePrecision");
            this.addStatus(ps2);

           

        }



        /// <summary>
        /// autoSize is applied on top of showCaption only when caption auto-size is checked; when
        /// it is unchecked, this method sets no other size state.
        /// </summary>
        public override void showCaptionStatus()
        {
            this.setStatus("showCaption");
            if (this.captionCtrl.captionAutoSizeBox.Checked)
            {
                this.setStatus("autoSize");
            }
        }
    }
}
