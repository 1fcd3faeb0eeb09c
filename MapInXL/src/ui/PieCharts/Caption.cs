using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MapInXL.vo;

namespace MapInXL.ui.PieCharts
{
    public partial class Caption : UserControl
    {
        // necessaire pour la selection des listes de valeurs !!!
        
        private List<double> _listeValues = new List<double>();
        
        private ParamCanvas mainWindow;
        
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="parent">la fenetre parente</param>
        public Caption(ParamCanvas parent)
        {
            InitializeComponent();
            mainWindow = parent;

            // remplissage de la combobox des fontes
            foreach (DictionaryEntry de in Param.fonts)
            {
                // Only the dictionary values are listed. The combo is sorted, so their order
                // differs from Param.fonts.
                captionFontCombo.Items.Add(((string)de.Value));
            }
        }

        /// <summary>
        /// retourne la valeur vrai si les valeurs de la caption sont automatiques
        /// </summary>
        /// <returns></returns>
        public Boolean isAutoStep()
        {
            return autoStepBox.Checked;            
        }

        public bool autoStep
        {
            get
            {
                return this.autoStepBox.Checked;
            }
            set
            {
                this.autoStepBox.Checked = value;
            }
        }

        public int captionStepCount
        {
            get
            {
                return (int)this.captionStepCountBox.Value;
            }
            set
            {
                // The value must lie within the box's Minimum and Maximum (0 to 100 by default),
                // or NumericUpDown throws. Setting it also raises
                // captionStepCountBox_ValueChanged.
                this.captionStepCountBox.Value = value;
            }
        }

        /// <summary>
        /// Getter sur les valeurs des paliers saisies par l'utilisateur
        /// </summary>
        /// <returns></returns>
        public List<double> captionStepsValues
        {
            get
            {
                List<double> values = new List<double>();
                // lecture de la grille j'espere bien que l'utilisateur n'a pas fait n'importe quoi !!
                for (int i = 0; i < this.elementsCaptionGrid.RowCount; i++)
                {
                    try
                    {
                        // An empty or unparsable cell becomes 0.0, so the list always has one
                        // entry per grid row. A null cell also lands here, because ToString
                        // throws.
                        values.Add(double.Parse(this.elementsCaptionGrid.Rows[i].Cells[1].Value.ToString()));
                    }
                    catch (Exception)
                    {
                        values.Add(0.0);
                    }
                }
                return values;
            }
            set
            {
                // The list is kept so that later step-count changes can refill rows from it.
                this._listeValues = value;
                // RowCount must be set before the loop so that Rows[i] exists. Column 0 gets the
                // zero-based index, for example 0, 1 and 2 for three values.
                this.elementsCaptionGrid.RowCount = this._listeValues.Count;
                // ecriture de la grille
                for (int i = 0; i < this._listeValues.Count; i ++)
                {
                    this.elementsCaptionGrid.Rows[i].Cells[0].Value = i;
                    this.elementsCaptionGrid.Rows[i].Cells[1].Value = this._listeValues[i];
                }
            }
        }
                        
        /// <summary>
        /// Traitant l'evenement check sur la boite d'affichage de la caption du diagramme
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showCaptionBox_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the parent applies its own shown-caption statuses.
            if (showCaptionBox.Checked)
            {
                mainWindow.showCaptionStatus();
            }
            else
            {   
                mainWindow.setStatus("hideCaption");
            }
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
            {
                mainWindow.setStatus("fixedPrecision");
            }
            else
            {
                mainWindow.setStatus("choosePrecision");
            }
        }

        private void autoStepBox_CheckedChanged(object sender, EventArgs e)
        {
            this.elementsCaptionGrid.Enabled = !this.autoStepBox.Checked;
        }

        private void captionStepCountBox_ValueChanged(object sender, EventArgs e)
        {
            // on ne change les valeurs que si l'utilisateur a impose un nbre d'elements different de ce que l'on connait
            if (this.elementsCaptionGrid.Rows.Count != (int)this.captionStepCountBox.Value)
            {
                this.elementsCaptionGrid.RowCount =  (int)this.captionStepCountBox.Value;
                for (int i = 0; i < (int)this.captionStepCountBox.Value; i++)
                {
                    this.elementsCaptionGrid.Rows[i].Cells[0].Value = i;
                    // Rows past the stored list are left blank, and the getter reads those back as
                    // 0.0.
                    if (i < this._listeValues.Count)
                    {
                        this.elementsCaptionGrid.Rows[i].Cells[1].Value = this._listeValues[i];
                    }
                    else
                    {
                        // pas de valeur, ou alors l'utilisateur a change le nbre de classes, on met vide !
                        this.elementsCaptionGrid.Rows[i].Cells[1].Value = "";
                    }
                }
            }
        }
    }
}
