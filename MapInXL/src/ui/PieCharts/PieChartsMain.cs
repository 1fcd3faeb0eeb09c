/*
 * Dialog for editing pie-chart parameters, split into size-and-angle, colors and caption panels on
 * the ParamCanvas base. The constructor builds the panels, registers named enable/disable sets for
 * the caption controls, then copies the given PieChartsParam into the controls through loadParam.
 * saveParam copies the controls back into _param. OK saves and closes, while Apply saves,
 * refreshes the active map and ribbon, and reloads the parameters from the map. loadParam and
 * showCaptionStatus choose which registered sets to apply from the caption check boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MapInXL.vo;
using com.aldaza.controls;
using MapInXL.ui.BarCharts;

namespace MapInXL.ui.PieCharts {
    class PieChartsMain : ParamCanvas {

        public PieChartsSize sizeCtrl;
        public BarColors colorsCtrl;
        Caption captionCtrl;
        PieChartsParam _param;
        public PieChartsParam param {
            get { return _param; }
        }

        public enum ParameterSelector {
            COLORS,
            SIZE
        }

        /// <summary>
        /// Write-only: COLORS selects list index 1 and SIZE selects index 0; any other value leaves
        /// the selection unchanged.
        /// </summary>
        public ParameterSelector selectedParameter {
            set {
                switch (value) {
                    case ParameterSelector.COLORS:
                        paramsListBox.SelectedIndex = 1;
                        break;
                    case ParameterSelector.SIZE:
                        paramsListBox.SelectedIndex = 0;
                        break;
                }
            }
        }

        public PieChartsMain(PieChartsParam param) {
            setTitle("Pie Charts");
            sizeCtrl = new PieChartsSize();
            addPanel("Size and Angle", sizeCtrl);
            colorsCtrl = new BarColors();
            addPanel("Colors", colorsCtrl);
            captionCtrl = new Caption(this);
            addPanel("Caption", captionCtrl);
            // createStatus needs captionCtrl to exist already, and must run before loadParam,
            // which applies the status sets it registers by name.
            createStatus();
            _param = param;
            loadParam();
        }

        void InitializeComponent() {
            this.SuspendLayout();
            // PieChartsMain
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(238, 149);
            this.Name = "PieChartsMain";
            this.ResumeLayout(false);

        }
        /// <summary>
        /// On success the dialog closes with DialogResult.OK; otherwise it stays open and shows the
        /// error text.
        /// </summary>
        public override void okBtn_Click(object sender, EventArgs e) {
            string error;
            if (this.saveParam(out error)) {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else {
                MessageBox.Show(error, "Invalid parameters");
            }
        }

        public override void applyBtn_Click(object sender, EventArgs e) {
            // The form is disabled under a wait cursor while the map is rebuilt, so no further
            // clicks reach it until the apply finishes.
            this.Cursor = Cursors.WaitCursor;
            this.Enabled = false;
            string error;
            if (this.saveParam(out error)) {
                MapsManager.getInstance().activeMap.getPieChartsParam();
                MapsManager.getInstance().activeMap.invalidateMap(true);
                Globals.MapinxlAddin.mainRibbon.invalidatePieChartsRibbon();
                // The parameters are reread from the active map and reloaded, so the dialog shows
                // what the map now holds rather than the edited copy.
                _param = MapsManager.getInstance().activeMap.getPieChartsParam();
                loadParam();
            }
            else {
                MessageBox.Show(error);
            }
            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        bool saveParam(out string error) {
            error = "";
            bool testError = false;
            List<Quality> qualities = this.colorsCtrl.qualities;
            List<System.Drawing.Color> colors = new List<System.Drawing.Color>();
            List<string> names = new List<string>();
            // Colors and names are stored as two parallel lists, so entry i of colors belongs to
            // entry i of dataNames; loadParam relies on this pairing.
            for (int i = 0; i < qualities.Count; i++) {
                colors.Add(qualities[i].color);
                names.Add(qualities[i].name);
            }
            _param.colors = colors;
            _param.dataNames = names;
            _param.proportional = this.sizeCtrl.proportional;
            _param.autoSize = this.sizeCtrl.autoSize;
            _param.angle = this.sizeCtrl.angle;
            _param.value = this.sizeCtrl.value;
            _param.size = this.sizeCtrl.size;
            _param.showCaption = this.captionCtrl.showCaptionBox.Checked;
            _param.captionPropTitle = this.captionCtrl.captionTitleText.Text;
            _param.captionQualiTitle = this.captionCtrl.qualiCaptionTitleText.Text;
            try {
                // With no font selected, SelectedIndex is -1 and the indexer throws, so the first
                // font in the list is used instead.
                _param.captionFont = (string)this.captionCtrl.captionFontCombo.Items[this.captionCtrl.captionFontCombo.SelectedIndex];
            }
            catch {
                _param.captionFont = (string)this.captionCtrl.captionFontCombo.Items[0];
            }
            _param.captionAutoSize = this.captionCtrl.captionAutoSizeBox.Checked;
            try {
                // Text that isn't a number in the current culture, such as an empty box or "abc",
                // falls back to a caption size of 1.
                _param.captionSize = Double.Parse(this.captionCtrl.captionSizeText.Text);
            }
            catch {
                _param.captionSize = 1;
            }
            _param.captionAutoPrec = this.captionCtrl.captionPrecAutoBox.Checked;
            _param.captionPrecBefore = (int)this.captionCtrl.captionPrecBefore.Value;
            _param.captionPrecAfter = (int)this.captionCtrl.captionPrecAfter.Value;
            _param.captionStepsValues = this.captionCtrl.captionStepsValues;
            _param.captionSteps = this.captionCtrl.captionStepCount;
            _param.autoStep = this.captionCtrl.isAutoStep();
            _param.captionBorder = this.captionCtrl.hasBorder.Checked;
            _param.columnNumber = (int)this.captionCtrl.columnNumberBox.Value;
            return !testError;
        }

        /// <summary>
        /// Pushes _param into the controls, then applies the status sets that match the caption
        /// check boxes.
        /// </summary>
        void loadParam() {
            this.sizeCtrl.proportional = _param.proportional;
            this.sizeCtrl.autoSize = _param.autoSize;
            this.sizeCtrl.size = _param.size;
            this.sizeCtrl.value = _param.value;
            this.sizeCtrl.angle = _param.angle;
            List<Quality> qualities = new List<Quality>();
            // Rebuilds the color list by pairing colors[i] with dataNames[i]; dataNames must be at
            // least as long as colors or the indexing throws.
            for (int i = 0; i < _param.colors.Count; i++) {
                qualities.Add(new Quality(_param.dataNames[i], _param.colors[i]));
            }
            this.colorsCtrl.qualities = qualities;
            this.captionCtrl.showCaptionBox.Checked = _param.showCaption;
            this.captionCtrl.captionTitleText.Text = _param.captionPropTitle;
            this.captionCtrl.qualiCaptionTitleText.Text = _param.captionQualiTitle;
            try {
                // IndexOf gives -1 when the stored font isn't in the list; if setting the index
                // throws, the first font is selected instead.
                this.captionCtrl.captionFontCombo.SelectedIndex = this.captionCtrl.captionFontCombo.Items.IndexOf(_param.captionFont);
            }
            catch {
                this.captionCtrl.captionFontCombo.SelectedIndex = 0;
            }
            this.captionCtrl.captionAutoSizeBox.Checked = _param.captionAutoSize;
            this.captionCtrl.captionSizeText.Text = _param.captionSize.ToString();
            this.captionCtrl.captionPrecAutoBox.Checked = _param.captionAutoPrec;
            this.captionCtrl.captionPrecBefore.Value = _param.captionPrecBefore;
            this.captionCtrl.captionPrecAfter.Value = _param.captionPrecAfter;
            this.captionCtrl.captionStepsValues = _param.captionStepsValues;
            this.captionCtrl.captionStepCount = _param.captionSteps;
            this.captionCtrl.autoStep = _param.autoStep;
            this.captionCtrl.hasBorder.Checked = _param.captionBorder;
            this.captionCtrl.columnNumberBox.Value = _param.columnNumber;
            // A visible caption applies showCaption plus the narrower sets; a hidden one applies
            // hideCaption, which marks every caption control disabled.
            if (this.captionCtrl.showCaptionBox.Checked) {
                showCaptionStatus();
            }
            else {
                setStatus("hideCaption");
            }
        }

        /// <summary>
        /// Registers three pairs of opposite sets: showCaption/hideCaption over nine caption
        /// controls, autoSize/userSize over the size box, and fixedPrecision/choosePrecision over
        /// the two precision boxes. Each second set comes from reverse, so a control added to the
        /// first set before reverse is called lands in both with opposite values.
        /// </summary>
        public void createStatus() {
            ParamStatus showCaptionStatus = new ParamStatus("showCaption");
            showCaptionStatus.addEnable(this.captionCtrl.captionTitleText);
            showCaptionStatus.addEnable(this.captionCtrl.qualiCaptionTitleText);
            showCaptionStatus.addEnable(this.captionCtrl.captionFontCombo);
            showCaptionStatus.addEnable(this.captionCtrl.captionAutoSizeBox);
            showCaptionStatus.addEnable(this.captionCtrl.captionSizeText);
            showCaptionStatus.addEnable(this.captionCtrl.captionPrecAutoBox);
            showCaptionStatus.addEnable(this.captionCtrl.captionPrecBefore);
            showCaptionStatus.addEnable(this.captionCtrl.captionPrecAfter);
            showCaptionStatus.addEnable(this.captionCtrl.hasBorder);
            this.addStatus(showCaptionStatus);
            ParamStatus hideCaptionStatus = showCaptionStatus.reverse("hideCaption");
            this.addStatus(hideCaptionStatus);

            ParamStatus autoSizeStatus = new ParamStatus("autoSize");
            autoSizeStatus.addDisable(this.captionCtrl.captionSizeText);
            this.addStatus(autoSizeStatus);
            ParamStatus userSizeStatus = autoSizeStatus.reverse("userSize");
            this.addStatus(userSizeStatus);

            // fixedPrecision is the set applied when the auto-precision box is checked; it
            // disables the digits-before and digits-after boxes.
            ParamStatus fixPrecisionStatus = new ParamStatus("fixedPrecision");
            fixPrecisionStatus.addDisable(this.captionCtrl.captionPrecBefore);
            fixPrecisionStatus.addDisable(this.captionCtrl.captionPrecAfter);
            this.addStatus(fixPrecisionStatus);
            ParamStatus autoPrecisionStatus = fixPrecisionStatus.reverse("choosePrecision");
            this.addStatus(autoPrecisionStatus);
        }

        /// <summary>
        /// showCaption is set first, enabling every caption control; the autoSize and
        /// fixedPrecision sets come after it so their disabled entries for the size and precision
        /// boxes are the ones that stay.
        /// </summary>
        public override void showCaptionStatus() {
            this.setStatus("showCaption");
            if (this.captionCtrl.captionAutoSizeBox.Checked) {
                this.setStatus("autoSize");
            }
            if (this.captionCtrl.captionPrecAutoBox.Checked) {
                this.setStatus("fixedPrecision");
            }
        }
    }
}
