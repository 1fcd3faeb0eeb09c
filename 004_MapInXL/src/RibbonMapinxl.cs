using System;
using ActivationAX;
using Microsoft.Office.Tools.Ribbon;

namespace MapInXL
{
    /// <summary>
    /// The add-in's ribbon: a new map, the activation, and one group per kind of map shown while
    /// a map of that kind is active.
    /// </summary>
    public partial class RibbonMapinxl : OfficeRibbon
    {
        /// <summary>
        /// One state per kind of map, and NOMAP when no map is active.
        /// </summary>
        public enum ETATS { NOMAP, QUANTIFILLFOCUS, QUANTISYMBFOCUS, PIESFOCUS, QUALIFILLFOCUS, QUALISYMBFOCUS, CHARTSFOCUS, DUALQUANTIFOCUS, DUALQUANTIQUALIFOCUS, PORTIONSFOCUS };

        private RibbonTab tabMapinxl;
        private RibbonGroup groupMapinxl;
        internal RibbonButton newMapButton;
        internal RibbonButton activateButton;

        public RibbonMapinxl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            tabMapinxl = new RibbonTab();
            groupMapinxl = new RibbonGroup();
            newMapButton = new RibbonButton();
            activateButton = new RibbonButton();

            newMapButton.Label = "New map";
            newMapButton.Name = "newMapButton";
            newMapButton.Click += new EventHandler<RibbonControlEventArgs>(newMapButton_Click);
            activateButton.Label = "Activate";
            activateButton.Name = "activateButton";
            activateButton.Click += new EventHandler<RibbonControlEventArgs>(activateButton_Click);

            groupMapinxl.Label = "MapInXL";
            groupMapinxl.Items.Add(newMapButton);
            groupMapinxl.Items.Add(activateButton);
            tabMapinxl.Label = "MapInXL";
            tabMapinxl.Groups.Add(groupMapinxl);
            this.Tabs.Add(tabMapinxl);
        }

        private void newMapButton_Click(object sender, RibbonControlEventArgs e)
        {
        }

        private void activateButton_Click(object sender, RibbonControlEventArgs e)
        {
            ActivateForm activateForm = new ActivateForm();
            activateForm.ShowDialog();
            activateForm.Dispose();
            Globals.MapinxlAddin.startEngine();
        }
    }
}
