/*
 * Builds one MapInXL tab. It holds a fixed group for New map and Activate, then one group of
 * parameter buttons and a caption toggle per kind of map, all hidden until setState shows the
 * groups for the active map's kind. Every parameter action works on MapsManager's active map:
 * dialogs edit its parameters and redraw it on OK, toggles set showCaption and redraw, and the
 * invalidate methods copy showCaption back into the toggles. New map runs the geography form, the
 * scenario form and the data import in turn before asking MapsManager to create the map.
 */
using System;
using System.Windows.Forms;
using ActivationAX;
using DataImport;
using MapInXL.ui;
using MapInXL.ui.BarCharts;
using MapInXL.ui.PieCharts;
using MapInXL.ui.Portions;
using MapInXL.ui.QualiFill;
using MapInXL.ui.QualiSymb;
using MapInXL.ui.QuantiFill;
using MapInXL.ui.QuantiSymb;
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
        // one group per kind of map parameters
        internal RibbonGroup groupQuantiFill;
        internal RibbonGroup groupQuantiSymb;
        internal RibbonGroup groupPies;
        internal RibbonGroup groupQualiFill;
        internal RibbonGroup groupQualiSymb;
        internal RibbonGroup groupCharts;
        internal RibbonGroup groupPortions;
        internal RibbonToggleButton quantiFillCaptionToggle;
        internal RibbonToggleButton quantiSymbCaptionToggle;
        internal RibbonToggleButton piesCaptionToggle;
        internal RibbonToggleButton qualiFillCaptionToggle;
        internal RibbonToggleButton chartsCaptionToggle;
        internal RibbonToggleButton portionsCaptionToggle;

        // what the last "New map" chose
        private Geogr _geogr;
        /// <summary>
        /// _geogr and _scenario keep the last New map's choices, and only newMapButton_Click sets
        /// them.
        /// </summary>
        private TypeScenario _scenario;
        /// <summary>
        /// Starts at NOMAP, and setState is its only writer.
        /// </summary>
        private ETATS _state = ETATS.NOMAP;

        public ETATS state
        {
            get { return _state; }
        }

        public RibbonMapinxl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each toggle is created before its group so the group can hold it, and the click lambdas
        /// read that field and the active map only when clicked. group() adds to tabMapinxl, so the
        /// tab must exist first. setState(NOMAP) runs only once every group exists, since it sets
        /// all their Visible flags.
        /// </summary>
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

            quantiFillCaptionToggle = toggle("Show caption", (s, e) => { map().getQuantiFillParam().showCaption = quantiFillCaptionToggle.Checked; redraw(); });
            groupQuantiFill = group("Quantitative filling",
                button("Colors", (s, e) => openQuantiFill(QuantiFillMain.ParameterSelector.COLORS)),
                button("Classes", (s, e) => openQuantiFill(QuantiFillMain.ParameterSelector.QUANTIFICATION)),
                button("Caption", (s, e) => openQuantiFill(QuantiFillMain.ParameterSelector.CAPTION)),
                quantiFillCaptionToggle);
            quantiSymbCaptionToggle = toggle("Show caption", (s, e) => { map().getQuantiSymbParam().showCaption = quantiSymbCaptionToggle.Checked; redraw(); });
            groupQuantiSymb = group("Quantitative symbols",
                button("Colors", (s, e) => openQuantiSymb(QuantiSymbMain.ParameterSelector.COLORS)),
                button("Borders", (s, e) => openQuantiSymb(QuantiSymbMain.ParameterSelector.BORDER)),
                button("Symbol", (s, e) => openQuantiSymb(QuantiSymbMain.ParameterSelector.SYMBOL)),
                button("Caption", (s, e) => openQuantiSymb(QuantiSymbMain.ParameterSelector.CAPTION)),
                quantiSymbCaptionToggle);
            piesCaptionToggle = toggle("Show caption", (s, e) => { map().getPieChartsParam().showCaption = piesCaptionToggle.Checked; redraw(); });
            groupPies = group("Pie charts",
                button("Colors", (s, e) => openPieCharts(PieChartsMain.ParameterSelector.COLORS)),
                button("Size", (s, e) => openPieCharts(PieChartsMain.ParameterSelector.SIZE)),
                piesCaptionToggle);
            qualiFillCaptionToggle = toggle("Show caption", (s, e) => { map().getQualiFillParam().showCaption = qualiFillCaptionToggle.Checked; redraw(); });
            groupQualiFill = group("Qualitative filling",
                button("Colors", (s, e) => open(new QualiFillMain(map().getQualiFillParam()))),
                qualiFillCaptionToggle);
            groupQualiSymb = group("Qualitative symbols",
                button("Symbols", (s, e) => open(new QualiSymbMain(map().getQualiSymbParam()))));
            chartsCaptionToggle = toggle("Show caption", (s, e) => { map().getBarChartsParam().showCaption = chartsCaptionToggle.Checked; redraw(); });
            groupCharts = group("Bar charts",
                button("Colors", (s, e) => openBarCharts(BarChartsMain.ParameterSelector.COLORS)),
                button("Size", (s, e) => openBarCharts(BarChartsMain.ParameterSelector.SIZE)),
                chartsCaptionToggle);
            portionsCaptionToggle = toggle("Show caption", (s, e) => { map().getPortionsParam().showCaption = portionsCaptionToggle.Checked; redraw(); });
            groupPortions = group("Portions",
                button("Colors", (s, e) => openPortions(PortionsMain.ParameterSelector.COLORS)),
                button("Size", (s, e) => openPortions(PortionsMain.ParameterSelector.SIZE)),
                portionsCaptionToggle);
            setState(ETATS.NOMAP);
            this.Tabs.Add(tabMapinxl);
        }

        /// <summary>
        /// Groups land on the tab in the order they are built, after the fixed MapInXL group.
        /// </summary>
        private RibbonGroup group(string label, params RibbonControl[] items)
        {
            RibbonGroup group = new RibbonGroup();
            group.Label = label;
            group.Items.AddRange(items);
            tabMapinxl.Groups.Add(group);
            return group;
        }

        private static RibbonButton button(string label, EventHandler<RibbonControlEventArgs> click)
        {
            RibbonButton button = new RibbonButton();
            button.Label = label;
            button.Click += click;
            return button;
        }

        private static RibbonToggleButton toggle(string label, EventHandler<RibbonControlEventArgs> click)
        {
            RibbonToggleButton toggle = new RibbonToggleButton();
            toggle.Label = label;
            toggle.Click += click;
            return toggle;
        }

        /// <summary>
        /// Parameter actions rely on this being set. Their groups are shown only in states other
        /// than NOMAP, and activate chooses NOMAP exactly when it is given no map.
        /// </summary>
        private static Map map()
        {
            return MapsManager.getInstance().activeMap;
        }

        /// <summary>
        /// A new map: the geography, the scenario, the import of the selected cells, then the map
        /// drawn on the sheet. A map file that cannot be read is told to the user by the
        /// geography form.
        /// </summary>
        private void newMapButton_Click(object sender, RibbonControlEventArgs e)
        {
            // Both choices are cleared so that a cancelled form leaves them null or NULL, and the
            // click ends there.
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
            // A selection that is not an Excel.Range gives the Selection null values.
            Excel.Range range = ExcelEventManager.getInstance().app.Selection as Excel.Range;
            Selection selection = new Selection(_geogr, range == null ? null : range.Value2);
            DataImp dataImp = new DataImp();
            // The map is created only when the import returns SUCCESS. The data files are copied
            // onto the selection first, and the map starts with fresh global parameters.
            if (dataImp.getData(_geogr, _scenario, selection) == ErrorCodes.SUCCESS)
            {
                selection.dataFiles = dataImp.dataFiles;
                MapsManager.getInstance().createMap(_scenario, selection, new GlobalParam());
            }
        }

        /// <summary>
        /// Shows the groups of the active map's kind, with its parameters.
        /// </summary>
        public void setState(ETATS state)
        {
            _state = state;
            // Combined states show two groups: DUALQUANTIFOCUS shows quantitative filling and
            // symbols, and DUALQUANTIQUALIFOCUS shows quantitative filling and qualitative
            // symbols.
            groupQuantiFill.Visible = state == ETATS.QUANTIFILLFOCUS || state == ETATS.DUALQUANTIFOCUS || state == ETATS.DUALQUANTIQUALIFOCUS;
            groupQuantiSymb.Visible = state == ETATS.QUANTISYMBFOCUS || state == ETATS.DUALQUANTIFOCUS;
            groupPies.Visible = state == ETATS.PIESFOCUS;
            groupQualiFill.Visible = state == ETATS.QUALIFILLFOCUS;
            groupQualiSymb.Visible = state == ETATS.QUALISYMBFOCUS || state == ETATS.DUALQUANTIQUALIFOCUS;
            groupCharts.Visible = state == ETATS.CHARTSFOCUS;
            groupPortions.Visible = state == ETATS.PORTIONSFOCUS;
            // Toggles are refreshed only when a map is active. Each refresh also skips a map
            // lacking that kind's parameters, leaving that toggle as it was.
            if (state != ETATS.NOMAP)
            {
                invalidateQuantiFillRibbon();
                invalidateQuantiSymbRibbon();
                invalidatePieChartsRibbon();
                invalidateQualiFillRibbon();
                invalidateBarChartsRibbon();
                invalidatePortionsRibbon();
            }
        }

        /// <summary>
        /// Opens a parameter dialog on the active map's parameters; OK draws the map again with
        /// them.
        /// </summary>
        private void open(ParamCanvas dialog)
        {
            // On cancel the map is not redrawn, but setState still runs, so the toggles reread the
            // parameters after either answer.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                map().invalidateMap(true);
            }
            dialog.Dispose();
            setState(map().associatedState);
        }

        private void openQuantiFill(QuantiFillMain.ParameterSelector panel)
        {
            // Each open helper sets which panel the dialog shows first, then goes through open.
            QuantiFillMain dialog = new QuantiFillMain(map().getQuantiFillParam());
            dialog.selectedParameter = panel;
            open(dialog);
        }

        private void openQuantiSymb(QuantiSymbMain.ParameterSelector panel)
        {
            QuantiSymbMain dialog = new QuantiSymbMain(map().getQuantiSymbParam());
            dialog.selectedParameter = panel;
            open(dialog);
        }

        private void openPieCharts(PieChartsMain.ParameterSelector panel)
        {
            PieChartsMain dialog = new PieChartsMain(map().getPieChartsParam());
            dialog.selectedParameter = panel;
            open(dialog);
        }

        private void openBarCharts(BarChartsMain.ParameterSelector panel)
        {
            BarChartsMain dialog = new BarChartsMain(map().getBarChartsParam());
            dialog.selectedParameter = panel;
            open(dialog);
        }

        private void openPortions(PortionsMain.ParameterSelector panel)
        {
            PortionsMain dialog = new PortionsMain(map().getPortionsParam());
            dialog.selectedParameter = panel;
            open(dialog);
        }

        /// <summary>
        /// Draws the active map again once a group's toggle changed its parameters.
        /// </summary>
        private static void redraw()
        {
            map().invalidateMap(true);
        }

        /// <summary>
        /// Each invalidate…Ribbon reads the active map's parameters of its kind back into the
        /// kind's group.
        /// </summary>
        public void invalidateQuantiFillRibbon()
        {
            // Nothing changes when there is no active map or it has no parameters of this kind.
            if (map() != null && map().getQuantiFillParam() != null)
                quantiFillCaptionToggle.Checked = map().getQuantiFillParam().showCaption;
        }

        public void invalidateQuantiSymbRibbon()
        {
            if (map() != null && map().getQuantiSymbParam() != null)
                quantiSymbCaptionToggle.Checked = map().getQuantiSymbParam().showCaption;
        }

        public void invalidatePieChartsRibbon()
        {
            if (map() != null && map().getPieChartsParam() != null)
                piesCaptionToggle.Checked = map().getPieChartsParam().showCaption;
        }

        public void invalidateQualiFillRibbon()
        {
            if (map() != null && map().getQualiFillParam() != null)
                qualiFillCaptionToggle.Checked = map().getQualiFillParam().showCaption;
        }

        public void invalidateBarChartsRibbon()
        {
            if (map() != null && map().getBarChartsParam() != null)
                chartsCaptionToggle.Checked = map().getBarChartsParam().showCaption;
        }

        public void invalidatePortionsRibbon()
        {
            if (map() != null && map().getPortionsParam() != null)
                portionsCaptionToggle.Checked = map().getPortionsParam().showCaption;
        }

        private void activateButton_Click(object sender, RibbonControlEventArgs e)
        {
            ActivateForm activateForm = new ActivateForm();
            activateForm.ShowDialog();
            activateForm.Dispose();
            // The engine is started again after the form closes, whatever its answer. startEngine
            // itself checks the activation state.
            Globals.MapinxlAddin.startEngine();
        }
    }
}
