using System;
using System.IO;
using ActivationAX;
using com.aldaza.cdax;
using MapInXL.vo;
using Excel = Microsoft.Office.Interop.Excel;

namespace MapInXL
{
    /// <summary>
    /// The add-in loaded by Excel. Its start reads the licence; only an activated product gives
    /// the mapping engine its licence, parameters and fonts.
    /// </summary>
    public partial class MapinxlAddin : Microsoft.Office.Tools.AddIn
    {
        internal Excel.Application Application;

        private RibbonMapinxl _mainRibbon;

        public RibbonMapinxl mainRibbon
        {
            get { return _mainRibbon; }
        }

        /// <summary>
        /// The folder of the add-in, where its param folder lies (the assembly's own folder, not
        /// the copy that a shadow-copying host loads).
        /// </summary>
        public static string addinPath
        {
            get { return Path.GetDirectoryName(new Uri(typeof(MapinxlAddin).Assembly.CodeBase).LocalPath); }
        }

        public MapinxlAddin(Excel.Application application)
        {
            Application = application;
        }

        protected override void Initialize()
        {
            Globals.MapinxlAddin = this;
            this.Startup += new EventHandler(MapinxlAddin_Startup);
        }

        protected override Microsoft.Office.Tools.Ribbon.OfficeRibbon[] CreateRibbonObjects()
        {
            _mainRibbon = new RibbonMapinxl();
            return new Microsoft.Office.Tools.Ribbon.OfficeRibbon[] { _mainRibbon };
        }

        private void MapinxlAddin_Startup(object sender, EventArgs e)
        {
            ExcelEventManager.getInstance().app = Application;
            if (Activation.readLicenseFile() == Activation.ActivationState.notActivated)
            {
                ActivateForm activateForm = new ActivateForm();
                activateForm.ShowDialog();
                activateForm.Dispose();
            }
            startEngine();
        }

        /// <summary>
        /// Once the product is activated, gives the engine its licence and its parameters, then
        /// reads the fonts. Answers whether the engine is ready.
        /// </summary>
        public bool startEngine()
        {
            bool ready = false;
            if (Activation.activationState != Activation.ActivationState.notActivated)
            {
                CdAX.setLicenceText(Activation.engineLicence);
                if (CdAX.setParamPath(Path.Combine(addinPath, "param")))
                {
                    ready = Param.buildFonts();
                }
            }
            return ready;
        }
    }
}
