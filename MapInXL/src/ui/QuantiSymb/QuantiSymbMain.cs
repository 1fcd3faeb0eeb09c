/*
 * Builds a dialog with four panels (colors, borders, symbol, caption) for editing quantification
 * symbol parameters. On construction it copies a parameter object's values into the panel
 * controls, and OK or Apply copies them back. The constructor adds the panels to the base canvas
 * and registers named enable/disable statuses for the caption controls before calling loadParam,
 * so the status names loadParam selects already exist. Apply saves into _param, redraws the active
 * map, then replaces _param with the map's parameters and reloads the panels from them.
 */
using System;

using System.Windows;
using Caption = MapInXL.ui.QuantiFill.Caption;

namespace MapInXL.ui.QuantiSymb
{
    /// <summary>
    /// Summary description for QuantiSymbMain.
    /// </summary>
    class QuantiSymbMain: ParamCanvas
    {
        /// <summary>
        /// Parameters shown in the panels; saveParam writes into this object, and Apply replaces it
        /// with the active map's parameters.
        /// </summary>
        private vo.QuantiSymbParam _param;
        public vo.QuantiSymbParam param
        {
            get { return _param; }
        }

        public Symbols symbolsCtrl;
        public Borders bordersCtrl;
        public SymbColors colorsCtrl;
        private Caption captionCtrl;


        public enum ParameterSelector { COLORS, BORDER, SYMBOL, CAPTION };
        /// <summary>
        /// Write-only selector whose list indexes follow the order in which the constructor adds
        /// the panels: Colors 0, Borders 1, Symbol 2, Caption 3.
        /// </summary>
        public ParameterSelector selectedParameter
        {
            set
            {
                switch (value)
                {
                    case ParameterSelector.COLORS:
                        paramsListBox.SelectedIndex = 0;
                        break;
                    case ParameterSelector.BORDER:
                        paramsListBox.SelectedIndex = 1;
                        break;
                    case ParameterSelector.SYMBOL:
                        paramsListBox.SelectedIndex = 2;
                        break;
                    case ParameterSelector.CAPTION:
                        paramsListBox.SelectedIndex = 3;
                        break;
                }
            }
        }

        /// <summary>
        ///  Construct the dialog with the given parameters 
        /// </summary>
        public QuantiSymbMain(vo.QuantiSymbParam param)
	    {

            setTitle("Quantification Symbol");

            colorsCtrl = new SymbColors();
            addPanel("Colors", colorsCtrl);

            bordersCtrl = new Borders();
            addPanel("Borders", bordersCtrl);

            symbolsCtrl = new Symbols();
            addPanel("Symbol", symbolsCtrl);

            // The caption panel is given this dialog, and its presentation label is hidden here.
            captionCtrl = new Caption(this);
            captionCtrl.captionPresentationLabel.Visible = false;
            addPanel("Caption", captionCtrl);

            // Must follow the creation of captionCtrl, since every status registered refers to
            // caption controls.
            createStatus();

            _param = param;
            // Fills the panels from the parameters and selects the caption statuses that match
            // them.
            loadParam();

        }


        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);

            // MainControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(238, 149);
            this.Name = "QuantiSymbMain";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The dialog closes with an OK result only when saveParam succeeds; otherwise the error
        /// text is shown and the dialog stays open.
        /// </summary>
        public override void okBtn_Click(object sender, EventArgs e)
        {
            String error;

            if (saveParam(out error))
            {
                // All is fine, so
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(error, "Invalid parameters");
            }
        }

        public override void applyBtn_Click(object sender, EventArgs e)
        {
            // The form is disabled with a wait cursor while saving and redrawing, and it is
            // re-enabled afterwards whether or not the save succeeded.
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            Enabled = false;

            String error;

            if (saveParam(out error))
            {
                // All is fine !

                // Apply changes
                MapsManager.getInstance().activeMap.getQuantiSymbParam();
                // Passing true asks the active map to redraw with the saved parameters.
                MapsManager.getInstance().activeMap.invalidateMap(true);

                // Take the new parameters
                this._param = MapsManager.getInstance().activeMap.getQuantiSymbParam();
                loadParam();

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(error);
            }
            Enabled = true;
            Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Copies every panel value into _param. error starts empty and is only meant for display
        /// when the result is false. Invalid caption font or size input is replaced by a fallback
        /// value rather than reported.
        /// </summary>
        private bool saveParam(out String error)
        {
            error = "";

            bool flag = false; // just for having the variable

            // SYMBOLS PARAMETERS
            _param.symbolURI = symbolsCtrl.symbolURI;
            _param.symbolType = symbolsCtrl.symbolType;
            _param.autoSize = symbolsCtrl.autoSize;
            _param.symbolSize = symbolsCtrl.symbolSize;
            _param.symbolValue = symbolsCtrl.symbolValue;

            // Border PARAMETERS
            _param.borderColor = bordersCtrl.borderColor;
            _param.borderThickness = bordersCtrl.borderThickness;
            _param.hasBorder = bordersCtrl.hasBorder;

            // COLOR PARAMETERS
            _param.positiveColor = colorsCtrl.positiveColor;
            _param.negativeColor = colorsCtrl.negativeColor;

            // CAPTION PARAMETERS
            _param.showCaption = captionCtrl.showCaptionBox.Checked;
            _param.captionTitle = captionCtrl.captionTitleText.Text;

            // Caption font
            try { _param.captionFont = (string)captionCtrl.captionFontCombo.Items[captionCtrl.captionFontCombo.SelectedIndex]; }
            catch (Exception) { _param.captionFont = (string)captionCtrl.captionFontCombo.Items[0]; } // We get a valid font

            _param.captionAutoSize = captionCtrl.captionAutoSizeBox.Checked;
            // If it succeeds we keep the value entered by the user
            try { _param.captionSize = Double.Parse(captionCtrl.captionSizeText.Text); }
            catch (Exception) { _param.captionSize = 1.0; } // We take the default one

            _param.captionAutoPrec = captionCtrl.captionPrecAutoBox.Checked;
            // we read the precision values
            _param.captionPrecBefore = (int)captionCtrl.captionPrecBefore.Value;
            _param.captionPrecAfter = (int)captionCtrl.captionPrecAfter.Value;

            _param.captionBorder = captionCtrl.hasBorder.Checked;

            _param.columnNumber = (int)captionCtrl.columnNumberBox.Value;

            return !flag;
        }

        /**
         *  Displays the loaded parameters
         */
        private void loadParam()
        {
            // The image path is loaded into the symbol panel and its text box only for disk-image
            // symbols.
            if (_param.symbolType == MapInXL.vo.Param.SymbolType.DISK_IMAGE)
            {
                symbolsCtrl.symbolURI = _param.symbolURI;
                symbolsCtrl.customImageBox.Text = symbolsCtrl.symbolURI;
            }
            symbolsCtrl.autoSize = _param.autoSize;
            symbolsCtrl.symbolSize = _param.symbolSize;
            symbolsCtrl.symbolValue = _param.symbolValue;
            symbolsCtrl.symbolType = _param.symbolType;

            bordersCtrl.borderColor = _param.borderColor;
            bordersCtrl.borderThickness = _param.borderThickness;
            bordersCtrl.hasBorder = _param.hasBorder;

            colorsCtrl.positiveColor = _param.positiveColor;
            colorsCtrl.negativeColor = _param.negativeColor;

            captionCtrl.showCaptionBox.Checked = _param.showCaption;
            captionCtrl.captionTitleText.Text = _param.captionTitle;
            // A font missing from the list gives IndexOf -1, which clears the selection; saveParam
            // then falls back to the first font. Any exception while setting the index selects the
            // first font.
            try { captionCtrl.captionFontCombo.SelectedIndex = captionCtrl.captionFontCombo.Items.IndexOf(_param.captionFont); }
            catch (Exception)
            {
                captionCtrl.captionFontCombo.SelectedIndex = 0;
            }
            
            captionCtrl.captionAutoSizeBox.Checked = _param.captionAutoSize;
            captionCtrl.captionSizeText.Text = _param.captionSize.ToString();

            captionCtrl.captionPrecAutoBox.Checked = _param.captionAutoPrec;
            // A precision value the control rejects is ignored, and the control keeps its current
            // value.
            try { captionCtrl.captionPrecBefore.Value = _param.captionPrecBefore; }
            catch (Exception) { }
            try { captionCtrl.captionPrecAfter.Value = _param.captionPrecAfter; }
            catch (Exception) { }

            captionCtrl.hasBorder.Checked = _param.captionBorder;

            captionCtrl.columnNumberBox.Value = _param.columnNumber;

            // The checkbox value just loaded decides whether the caption controls are enabled
            // (showCaption plus refinements) or disabled (hideCaption).
            if (captionCtrl.showCaptionBox.Checked)
            {
                showCaptionStatus();
            }
            else
            {
                setStatus("hideCaption");
            }
        }

        /// <summary>
        /// Registers three named statuses, each paired with a reverse status under the opposite
        /// name. showCaption/hideCaption toggle the caption inputs (the show caption box and column
        /// count are not included). autoSize/userSize toggle the size text, and
        /// fixedPrecision/choosePrecision toggle the two precision boxes.
        /// </summary>
        public void createStatus()
        {
            ParamStatus status = new ParamStatus("showCaption");
            status.addEnable(captionCtrl.captionTitleText);
            status.addEnable(captionCtrl.captionFontCombo);
            status.addEnable(captionCtrl.captionAutoSizeBox);
            status.addEnable(captionCtrl.captionSizeText);
            status.addEnable(captionCtrl.captionPrecAutoBox);
            status.addEnable(captionCtrl.captionPrecBefore);
            status.addEnable(captionCtrl.captionPrecAfter);
            status.addEnable(captionCtrl.hasBorder);
            addStatus(status);

            ParamStatus reverse = status.reverse("hideCaption");
            addStatus(reverse);


            // autoSize disables the size text, since the size is then computed rather than typed.
            status = new ParamStatus("autoSize");
            status.addDisable(captionCtrl.captionSizeText);
            addStatus(status);
            reverse = status.reverse("userSize");
            addStatus(reverse);


            // fixedPrecision disables both precision boxes while automatic precision is checked.
            status = new ParamStatus("fixedPrecision");
            status.addDisable(captionCtrl.captionPrecBefore);
            status.addDisable(captionCtrl.captionPrecAfter);
            addStatus(status);
            reverse = status.reverse("choosePrecision");
            addStatus(reverse);

        }

        /// <summary>
        /// The base status is applied first, then autoSize and fixedPrecision are applied on top of
        /// it. This disables the size or precision inputs that showCaption enabled whenever their
        /// automatic option is checked. For example, with auto size checked and auto precision
        /// unchecked, only the size text ends up disabled.
        /// </summary>
        public override void showCaptionStatus()
        {
            setStatus("showCaption");

            if (captionCtrl.captionAutoSizeBox.Checked)
            {
                setStatus("autoSize");
            }

            if (captionCtrl.captionPrecAutoBox.Checked)
            {
                setStatus("fixedPrecision");
            }
        }
    }// end class
}
