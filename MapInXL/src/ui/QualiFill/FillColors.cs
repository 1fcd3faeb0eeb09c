/*
 * A panel that picks a colour for each quality, either by spreading a named palette over all of
 * them or by editing them one at a time in the grid. The constructor fills the palette list with a
 * name and a gradient swatch per palette, and only then hooks the selection handler, so building
 * the list recolours nothing. Choosing a palette reads the grid's qualities, gives them new
 * colours and writes them back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using com.aldaza.controls;
using MapInXL.vo;

namespace MapInXL.ui.QualiFill
{
    /// <summary>
    /// The colour of each quality: a palette spread over the qualities, or the user's own colours
    /// (the custom palette, last of the list).
    /// </summary>
    public class FillColors : UserControl
    {
        /// <summary>
        /// The palettes of the list, in order; the custom palette comes last, at index 7.
        /// </summary>
        private static readonly Param.Palette[] _palettes = {
            Param.Palette.GREY, Param.Palette.RED, Param.Palette.ORANGE, Param.Palette.GREEN, Param.Palette.BLUE,
            Param.Palette.AUTUMN, Param.Palette.SPRING, Param.Palette.CUSTOM };

        private Label paletteLabel;
        public PixComboBox paletteBox;
        private ImageList paletteImages;
        private QualitiesGrid qualitiesGrid;

        public List<Quality> qualities
        {
            get { return qualitiesGrid.getQualities(); }
            set { qualitiesGrid.setQualities(value); }
        }

        /// <param name="parent">the dialog the panel is in</param>
        public FillColors(ParamCanvas parent)
        {
            InitializeComponent();
            qualitiesGrid.setSymbolVisible(false);
            foreach (Param.Palette palette in _palettes)
            {
                // The image index is the image count before this swatch is added, so item i shows
                // image i.
                paletteBox.Items.Add(new PixComboBoxItem(palette == Param.Palette.CUSTOM ? "Custom" : palette.ToString().ToLower(), paletteImages.Images.Count));
                paletteImages.Images.Add(swatch(palette));
            }
            paletteBox.SelectedIndexChanged += new EventHandler(paletteBox_SelectedIndexChanged);
        }

        private void InitializeComponent()
        {
            this.paletteLabel = new Label();
            this.paletteBox = new PixComboBox();
            this.paletteImages = new ImageList();
            this.qualitiesGrid = new QualitiesGrid();
            this.SuspendLayout();
            this.paletteLabel.AutoSize = true;
            this.paletteLabel.Location = new Point(4, 9);
            this.paletteLabel.Text = "Palette :";
            this.paletteImages.ImageSize = new Size(48, 12);
            this.paletteBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.paletteBox.imageList = this.paletteImages;
            this.paletteBox.Location = new Point(76, 6);
            this.paletteBox.Name = "paletteBox";
            this.paletteBox.Size = new Size(160, 21);
            this.qualitiesGrid.Location = new Point(0, 36);
            this.qualitiesGrid.Name = "qualitiesGrid";
            this.qualitiesGrid.Size = new Size(336, 226);
            this.Controls.Add(this.paletteLabel);
            this.Controls.Add(this.paletteBox);
            this.Controls.Add(this.qualitiesGrid);
            this.Name = "FillColors";
            this.Size = new Size(340, 265);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A palette drawn from its light colour to its dark one; white for the custom palette.
        /// </summary>
        private Bitmap swatch(Param.Palette palette)
        {
            Color first, last;
            Param.getPaletteColors(palette, out first, out last);
            // The swatch takes the list's image size, 48 by 12, and the gradient runs left to
            // right (angle 0) from the palette's first colour to its last.
            Bitmap image = new Bitmap(paletteImages.ImageSize.Width, paletteImages.ImageSize.Height);
            using (Graphics g = Graphics.FromImage(image))
            using (LinearGradientBrush brush = new LinearGradientBrush(new Rectangle(Point.Empty, image.Size), first, last, 0f))
            {
                g.FillRectangle(brush, 0, 0, image.Width, image.Height);
            }
            return image;
        }

        /// <summary>
        /// A palette other than the custom one spreads its colours over the qualities.
        /// </summary>
        private void paletteBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection gives index -1, and the custom palette keeps whatever colours the user
            // set.
            if (paletteBox.SelectedIndex < 0 || _palettes[paletteBox.SelectedIndex] == Param.Palette.CUSTOM)
            {
                return;
            }
            Color first, last;
            Param.getPaletteColors(_palettes[paletteBox.SelectedIndex], out first, out last);
            List<Quality> current = qualities;
            // One colour per quality, running from the palette's first colour towards its last;
            // colors must hold at least current.Count entries for the loop below.
            List<Color> colors = com.aldaza.utils.Colors.createPalette(first, last, current.Count);
            for (int i = 0; i < current.Count; i++)
            {
                current[i].color = colors[i];
            }
            // Setting the list back through the setter pushes the new colours into the grid.
            qualities = current;
        }
    }
}
