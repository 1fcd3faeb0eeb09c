/*
 * A panel that sets a symbol's shape, image file and size. The shape list holds DISK_IMAGE, then
 * every type from CIRCLE to FLASH, and only DISK_IMAGE enables the image box and browse button.
 * Size and value are each kept twice, as box text and as the last number accepted, and the
 * Validating handlers update the number only when the text parses. Automatic size greys out both
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.aldaza.cdax;
using com.aldaza.controls;
using MapInXL.vo;

namespace MapInXL.ui.QuantiSymb
{
    /// <summary>
    /// The symbol: a drawn shape or an image of the disk, its size for a value, or an automatic
    /// size. A size or value that is not a number is refused when the box is left.
    /// </summary>
    public class Symbols : UserControl
    {
        private Label typeLabel;
        private ComboBox symbolTypeBox;
        public TextBox customImageBox;
        private Button browseButton;
        private CheckBox autoSizeBox;
        private Label sizeLabel;
        private TextBox sizeBox;
        private Label valueLabel;
        private TextBox valueBox;

        /// <summary>
        /// Never null: the setter turns null into an empty string.
        /// </summary>
        private string _symbolURI = "";
        private double _symbolSize;
        private double _symbolValue;

        public string symbolURI
        {
            get { return _symbolURI; }
            set { _symbolURI = value == null ? "" : value; }
        }

        public Param.SymbolType symbolType
        {
            // Parses the selected name, so a selection must exist; the constructor ensures one by
            // choosing CIRCLE.
            get { return (Param.SymbolType)Enum.Parse(typeof(Param.SymbolType), (string)symbolTypeBox.SelectedItem); }
            set { symbolTypeBox.SelectedItem = value.ToString(); }
        }

        public bool autoSize
        {
            get { return autoSizeBox.Checked; }
            set { autoSizeBox.Checked = value; }
        }

        public double symbolSize
        {
            get { return _symbolSize; }
            // Sets the number and the text together, so the box and the getter agree until the
            // user types.
            set { _symbolSize = value; sizeBox.Text = value.ToString(); }
        }

        public double symbolValue
        {
            get { return _symbolValue; }
            set { _symbolValue = value; valueBox.Text = value.ToString(); }
        }

        public Symbols()
        {
            InitializeComponent();
            symbolTypeBox.Items.Add(Param.SymbolType.DISK_IMAGE.ToString());
            // Walks the enum by number, so every value declared between CIRCLE and FLASH is
            // listed, in declaration order.
            for (Param.SymbolType type = Param.SymbolType.CIRCLE; type <= Param.SymbolType.FLASH; type++)
            {
                symbolTypeBox.Items.Add(type.ToString());
            }
            // Selecting CIRCLE also fires the type handler, which disables the image box and
            // browse button.
            symbolType = Param.SymbolType.CIRCLE;
        }

        private void InitializeComponent()
        {
            this.typeLabel = new Label();
            this.symbolTypeBox = new ComboBox();
            this.customImageBox = new TextBox();
            this.browseButton = new Button();
            this.autoSizeBox = new CheckBox();
            this.sizeLabel = new Label();
            this.sizeBox = new TextBox();
            this.valueLabel = new Label();
            this.valueBox = new TextBox();
            this.SuspendLayout();
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new Point(4, 9);
            this.typeLabel.Text = "Symbol :";
            this.symbolTypeBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.symbolTypeBox.Location = new Point(76, 6);
            this.symbolTypeBox.Name = "symbolTypeBox";
            this.symbolTypeBox.Size = new Size(160, 21);
            this.symbolTypeBox.SelectedIndexChanged += new EventHandler(this.symbolTypeBox_SelectedIndexChanged);
            this.customImageBox.Location = new Point(76, 33);
            this.customImageBox.Name = "customImageBox";
            this.customImageBox.ReadOnly = true;
            this.customImageBox.Size = new Size(160, 20);
            this.browseButton.Location = new Point(240, 32);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new Size(30, 22);
            this.browseButton.Text = "...";
            this.browseButton.Click += new EventHandler(this.browseButton_Click);
            this.autoSizeBox.AutoSize = true;
            this.autoSizeBox.Location = new Point(4, 64);
            this.autoSizeBox.Name = "autoSizeBox";
            this.autoSizeBox.Text = "Automatic size";
            this.autoSizeBox.CheckedChanged += new EventHandler(this.autoSizeBox_CheckedChanged);
            this.sizeLabel.AutoSize = true;
            this.sizeLabel.Location = new Point(4, 95);
            this.sizeLabel.Text = "Size :";
            this.sizeBox.Location = new Point(76, 92);
            this.sizeBox.Name = "sizeBox";
            this.sizeBox.Size = new Size(90, 20);
            this.sizeBox.Validating += new CancelEventHandler(this.sizeBox_Validating);
            this.valueLabel.AutoSize = true;
            this.valueLabel.Location = new Point(4, 121);
            this.valueLabel.Text = "Value :";
            this.valueBox.Location = new Point(76, 118);
            this.valueBox.Name = "valueBox";
            this.valueBox.Size = new Size(90, 20);
            this.valueBox.Validating += new CancelEventHandler(this.valueBox_Validating);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.symbolTypeBox);
            this.Controls.Add(this.customImageBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.autoSizeBox);
            this.Controls.Add(this.sizeLabel);
            this.Controls.Add(this.sizeBox);
            this.Controls.Add(this.valueLabel);
            this.Controls.Add(this.valueBox);
            this.Name = "Symbols";
            this.Size = new Size(280, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only an image of the disk takes a file.
        /// </summary>
        private void symbolTypeBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool image = symbolType == Param.SymbolType.DISK_IMAGE;
            customImageBox.Enabled = image;
            browseButton.Enabled = image;
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            FormSymbol formSymbol = new FormSymbol(new List<string>(), CdAX.symbolURI);
            formSymbol.ShowDialog();
            // An empty selection keeps the current file.
            if (formSymbol.selectedImage.Length > 0)
            {
                symbolURI = formSymbol.selectedImage;
                customImageBox.Text = symbolURI;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            formSymbol.Dispose();
        }

        /// <summary>
        /// An automatic size takes neither a size nor a value.
        /// </summary>
        private void autoSizeBox_CheckedChanged(object sender, EventArgs e)
        {
            sizeBox.Enabled = !autoSizeBox.Checked;
            valueBox.Enabled = !autoSizeBox.Checked;
        }

        private void sizeBox_Validating(object sender, CancelEventArgs e)
        {
            double typed;
            if (double.TryParse(sizeBox.Text, out typed))
            {
                _symbolSize = typed;
            }
            else
            {
                MessageBox.Show("Size parameter incorrect", "Invalid parameters");
                // The text is reset to the last accepted number, e.g. "12x" goes back to the
                // previous size. The event is not cancelled, so focus still moves on.
                sizeBox.Text = _symbolSize.ToString();
            }
        }

        private void valueBox_Validating(object sender, CancelEventArgs e)
        {
            double typed;
            if (double.TryParse(valueBox.Text, out typed))
            {
                _symbolValue = typed;
            }
            else
            {
                MessageBox.Show("Value parameter incorrect", "Invalid parameters");
                // Same rule as the size box: bad text is replaced by the last accepted value.
                valueBox.Text = _symbolValue.ToString();
            }
        }
    }
}
