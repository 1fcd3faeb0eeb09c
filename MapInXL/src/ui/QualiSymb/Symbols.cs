/*
 * Docked qualities grid whose quality list is read and replaced through one property.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using com.aldaza.controls;
using com.aldaza.cdax;

namespace MapInXL.ui.QualiSymb
{
    public partial class Symbols : UserControl
    {
        public List<Quality> qualities
        {
            get { return qualitiesGrid.getQualities(); }
            set { qualitiesGrid.setQualities(value); }
        }

        public Symbols()
        {
            InitializeComponent();
            // The grid gets the shared symbol folder and shows symbols before any qualities are
            // set.
            this.qualitiesGrid.setSymbolsFolder(CdAX.symbolURI);
            this.qualitiesGrid.setSymbolVisible(true);
        }     

    }
}
