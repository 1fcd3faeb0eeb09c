using System;
using System.Windows.Forms;
using ActivationAX;
using DataImport;
using MapInXL.ui;
using MapInXL.vo;
using Microsoft.Office.Tools.Ribbon;
using Excel = Microsoft.Office.Interop.Excel;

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

        // what the last "New map" chose
        private Geogr _geogr;
        private TypeScenario _scenario;
        private ETATS _state = ETATS.NOMAP;

        public ETATS state
        {
            get { return _state; }
        }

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

        /// <summary>
        /// A new map: the geography, the scenario, the import of the selected cells, then the map
        /// drawn on the sheet. A map file that cannot be read is told to the user by the
        /// geography form.
        /// </summary>
        private void newMapButton_Click(object sender, RibbonControlEventArgs e)
        {
            _geogr = null;
            _scenario = TypeScenario.NULL;
            FormGeogr formGeogr = new FormGeogr();
            if (formGeogr.ShowDialog() == DialogResult.OK)
            {
                _geogr = formGeogr.getSelectedType();
            }
            formGeogr.Dispose();
            if (_geogr == null)
            {
                return;
            }
            FormScenario formScenario = new FormScenario();
            if (formScenario.ShowDialog() == DialogResult.OK)
            {
                _scenario = formScenario.getSelectedType();
            }
            formScenario.Dispose();
            if (_scenario == TypeScenario.NULL)
            {
                return;
            }
            Excel.Range range = ExcelEventManager.getInstance().app.Selection as Excel.Range;
            Selection selection = new Selection(_geogr, range == null ? null : range.Value2);
            DataImp dataImp = new DataImp();
            if (dataImp.getData(_geogr, _scenario, selection) == ErrorCodes.SUCCESS)
            {
                selection.dataFiles = dataImp.dataFiles;
                MapsManager.getInstance().createMap(_scenario, selection, new GlobalParam());
            }
        }

        /// <summary>
        /// Shows the groups of the active map's kind.
        /// </summary>
        public void setState(ETATS state)
        {
            _state = state;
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
