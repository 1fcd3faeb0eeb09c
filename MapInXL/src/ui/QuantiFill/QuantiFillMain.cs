/*
 * A dialog that edits a QuantiFillParam across three panels: colours, classes and caption.
 * loadParam copies the param into the panels' controls, and saveParam copies them back, checking
 * only the user thresholds. OK closes when the save succeeds; Apply saves, redraws the active map
 * and reloads from the map's param. Named enable and disable states, registered once in
 * createStatus, grey out the caption fields that the check boxes make unused.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using com.aldaza.controls;
using MapInXL.vo;

namespace MapInXL.ui.QuantiFill
{
    /// <summary>
    /// Dialog that edits a QuantiFillParam through three panels (Colors, Classes, Caption) and
    /// writes the controls back into the same param object on OK or Apply.
    /// </summary>
    class QuantiFillMain : ParamCanvas
    {
        /// <summary>
        /// Apply replaces this with the active map's param, so a later OK writes into that object.
        /// </summary>
        private QuantiFillParam _param;

        private CustomPalette colorsCtrl;
        private Quantification quantificationCtrl;
        private Caption captionCtrl;

        /// <summary>
        /// Values follow the panel order set in the constructor.
        /// </summary>
        public enum ParameterSelector { COLORS, QUANTIFICATION, CAPTION };
        /// <summary>
        /// Write-only: selects a panel by its position in paramsListBox. For example, CAPTION (2)
        /// opens the third panel, Caption.
        /// </summary>
        public ParameterSelector selectedParameter
        {
            set { this.paramsListBox.SelectedIndex = (int)value; }
        }

        public QuantiFillParam param
        {
            get { return this._param; }
        }

        public QuantiFillMain(QuantiFillParam param)
        {
            setTitle("Quantitative Filling");

            this.colorsCtrl = new CustomPalette();
            addPanel("Colors", this.colorsCtrl);
            this.quantificationCtrl = new Quantification();
            addPanel("Classes", this.quantificationCtrl);
            this.captionCtrl = new Caption(this);
            addPanel("Caption", this.captionCtrl);

            // Must come after the panels are built, since the states name caption controls. Must
            // also come before loadParam, which calls setStatus with these state names.
            createStatus();

            this._param = param;
            this.loadParam();
        }

        public override void okBtn_Click(object sender, EventArgs e)
        {
            string error;
            // On failure the dialog stays open so the user can correct the thresholds.
            if (saveParam(out error))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show(error, "Invalid parameters");
            }
        }

        public override void applyBtn_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The form is disabled while the map redraws, so no second click can start another
            // save.
            this.Enabled = false;
            string error;
            if (saveParam(out error))
            {
                // Redraws the map from the saved param, then reloads the panels from the map's
                // param so the automatic thresholds, factors and variances shown in the Classes
                // panel are current.
                MapsManager.getInstance().activeMap.invalidateMap(true);
                this._param = MapsManager.getInstance().activeMap.getQuantiFillParam();
                this.loadParam();
            }
            else
            {
                MessageBox.Show(error);
            }
            this.Enabled = true;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Saves the parameters; only the user's thresholds can be refused.
        /// </summary>
        private bool saveParam(out string error)
        {
            error = "";
            this._param.colors = this.colorsCtrl.colors;
            this._param.isAutoPalette = this.colorsCtrl.isAutoPalette;
            this._param.classesCount = (int)this.quantificationCtrl.classesBox.Value;
            // typeBox holds the enum's names, so the chosen text parses straight back to a
            // QuantificationType value.
            this._param.quantification = (QuantiFillParam.QuantificationType)Enum.Parse(typeof(QuantiFillParam.QuantificationType), (string)this.quantificationCtrl.typeBox.SelectedItem);
            List<double> thresholds = new List<double>();
            // Empty pieces are dropped, so "10; 20;;30" gives 10, 20 and 30, and an empty box
            // gives an empty list. Parsing uses the current culture, as join does.
            foreach (string text in this.quantificationCtrl.userThresholdsBox.Text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                double threshold;
                // One entry that is not a number refuses the whole save, e.g. "10; abc".
                if (!Double.TryParse(text.Trim(), out threshold))
                {
                    error = "Thresholds parameter incorrect\n";
                    // Returning here leaves the colours, class count and cut type already written
                    // to the param, but not the thresholds or any caption field.
                    return false;
                }
                thresholds.Add(threshold);
            }
            this._param.userThresholds = thresholds;

            this._param.showCaption = this.captionCtrl.showCaptionBox.Checked;
            this._param.captionTitle = this.captionCtrl.captionTitleText.Text;
            try
            {
                // SelectedIndex is -1 when no font is chosen, as after loadParam failed to find
                // the saved font in the list; indexing with -1 throws, and the first font is used
                // instead.
                this._param.captionFont = (String)this.captionCtrl.captionFontCombo.Items[this.captionCtrl.captionFontCombo.SelectedIndex];
            }
            catch (Exception)
            {
                this._param.captionFont = (String)this.captionCtrl.captionFontCombo.Items[0];
            }
            this._param.captionAutoSize = this.captionCtrl.captionAutoSizeBox.Checked;
            try
            {
                // Text that does not parse, such as an empty box, sets the size to 1.
                this._param.captionSize = Double.Parse(this.captionCtrl.captionSizeText.Text);
            }
            catch (Exception)
            {
                this._param.captionSize = 1;
            }
            this._param.captionAutoPrec = this.captionCtrl.captionPrecAutoBox.Checked;
            this._param.captionPrecBefore = (int)this.captionCtrl.captionPrecBefore.Value;
            this._param.captionPrecAfter = (int)this.captionCtrl.captionPrecAfter.Value;
            // Each radio is tested on its own; if none is checked, the caption text keeps its
            // previous value.
            if (this.captionCtrl.captionHookRadio.Checked) this._param.captionText = Param.CaptionText.HOOK;
            if (this.captionCtrl.captionFromToRadio.Checked) this._param.captionText = Param.CaptionText.FROMTO;
            if (this.captionCtrl.captionBetweenRadio.Checked) this._param.captionText = Param.CaptionText.BETWEEN;
            if (this.captionCtrl.captionInsetRadio.Checked) this._param.captionText = Param.CaptionText.INSET;
            this._param.captionBorder = this.captionCtrl.hasBorder.Checked;
            this._param.columnNumber = (int)this.captionCtrl.columnNumberBox.Value;
            return true;
        }

        private static string join(List<double> values)
        {
            // Null gives an empty box. Values are joined with "; ", which saveParam's split on ';'
            // and Trim read back, e.g. [10, 20.5] becomes "10; 20.5".
            return values == null ? "" : string.Join("; ", values.ConvertAll(v => v.ToString()).ToArray());
        }

        private void loadParam()
        {
            this.colorsCtrl.isAutoPalette = this._param.isAutoPalette;
            this.colorsCtrl.colors = this._param.colors;
            this.quantificationCtrl.classesBox.Value = this._param.classesCount;
            // The name must match one of typeBox's items, which Quantification fills from the same
            // enum.
            this.quantificationCtrl.typeBox.SelectedItem = this._param.quantification.ToString();
            this.quantificationCtrl.autoThresholdsLabel.Text = join(this._param.autoThresholds);
            this.quantificationCtrl.userThresholdsBox.Text = join(this._param.userThresholds);
            // The two factors are only shown, on bars the user cannot move.
            this.quantificationCtrl.jenksBar.Value = this._param.jenksFactor;
            this.quantificationCtrl.taiBar.Value = this._param.taiFactor;
            this.quantificationCtrl.varianceLabel.Text = "Variance between classes : " + this._param.betweenVariance +
                ", within classes : " + this._param.withinVariance;

            this.captionCtrl.showCaptionBox.Checked = this._param.showCaption;
            this.captionCtrl.captionTitleText.Text = this._param.captionTitle;
            // IndexOf returns -1 for a font missing from the list, which leaves no font selected.
            this.captionCtrl.captionFontCombo.SelectedIndex = this.captionCtrl.captionFontCombo.Items.IndexOf(this._param.captionFont);
            this.captionCtrl.captionAutoSizeBox.Checked = this._param.captionAutoSize;
            this.captionCtrl.captionSizeText.Text = this._param.captionSize.ToString();
            this.captionCtrl.captionPrecAutoBox.Checked = this._param.captionAutoPrec;
            this.captionCtrl.captionPrecBefore.Value = this._param.captionPrecBefore;
            this.captionCtrl.captionPrecAfter.Value = this._param.captionPrecAfter;
            // Each radio is set from the stored value, so the matching one ends up checked and the
            // others cleared.
            this.captionCtrl.captionHookRadio.Checked = this._param.captionText == Param.CaptionText.HOOK;
            this.captionCtrl.captionFromToRadio.Checked = this._param.captionText == Param.CaptionText.FROMTO;
            this.captionCtrl.captionBetweenRadio.Checked = this._param.captionText == Param.CaptionText.BETWEEN;
            this.captionCtrl.captionInsetRadio.Checked = this._param.captionText == Param.CaptionText.INSET;
            this.captionCtrl.hasBorder.Checked = this._param.captionBorder;
            this.captionCtrl.columnNumberBox.Value = this._param.columnNumber;

            // A hidden caption applies only hideCaption; the size and precision states matter only
            // while the fields are shown.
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
            // Each state below is registered together with its reverse under a second name, and
            // loadParam and showCaptionStatus pick among them through setStatus.
            ParamStatus show = new ParamStatus("showCaption");
            show.addEnable(this.captionCtrl.captionTitleText);
            show.addEnable(this.captionCtrl.captionFontCombo);
            show.addEnable(this.captionCtrl.captionAutoSizeBox);
            show.addEnable(this.captionCtrl.captionSizeText);
            show.addEnable(this.captionCtrl.captionPrecAutoBox);
            show.addEnable(this.captionCtrl.captionPrecBefore);
            show.addEnable(this.captionCtrl.captionPrecAfter);
            show.addEnable(this.captionCtrl.captionPresentationLabel);
            show.addEnable(this.captionCtrl.hasBorder);
            this.addStatus(show);
            this.addStatus(show.reverse("hideCaption"));

            ParamStatus autoSize = new ParamStatus("autoSize");
            // Only the size text is tied to automatic size; the check box itself stays governed by
            // showCaption.
            autoSize.addDisable(this.captionCtrl.captionSizeText);
            this.addStatus(autoSize);
            this.addStatus(autoSize.reverse("userSize"));

            ParamStatus fixedPrec = new ParamStatus("fixedPrecision");
            // Automatic precision covers both precision boxes.
            fixedPrec.addDisable(this.captionCtrl.captionPrecBefore);
            fixedPrec.addDisable(this.captionCtrl.captionPrecAfter);
            this.addStatus(fixedPrec);
            this.addStatus(fixedPrec.reverse("choosePrecision"));
        }

        /// <summary>
        /// showCaption enables every caption control, then autoSize and fixedPrecision disable
        /// the fields they cover.
        /// </summary>
        public override void showCaptionStatus()
        {
            this.setStatus("showCaption");
            if (this.captionCtrl.captionAutoSizeBox.Checked)
            {
                this.setStatus("autoSize");
            }
            if (this.captionCtrl.captionPrecAutoBox.Checked)
            {
                this.setStatus("fixedPrecision");
            }
        }
    }
}
