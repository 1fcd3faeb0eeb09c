using Excel = Microsoft.Office.Interop.Excel;

namespace MapInXL
{
    /// <summary>
    /// Holds the Excel application the add-in runs in, and hands its workbook events on: the
    /// maps are saved with the workbook and built again when it opens.
    /// </summary>
    public class ExcelEventManager
    {
        private static ExcelEventManager _instance = null;

        private Excel.Application _app;

        public Excel.Application app
        {
            get { return _app; }
            set
            {
                _app = value;
                _app.WorkbookBeforeSave += new Excel.AppEvents_WorkbookBeforeSaveEventHandler(app_WorkbookBeforeSave);
                _app.WorkbookOpen += new Excel.AppEvents_WorkbookOpenEventHandler(app_WorkbookOpen);
            }
        }

        private ExcelEventManager()
        {
        }

        private void app_WorkbookBeforeSave(Excel.Workbook workbook, bool saveAsUI, ref bool cancel)
        {
            MapsManager.getInstance().save(workbook);
        }

        private void app_WorkbookOpen(Excel.Workbook workbook)
        {
            MapsManager.getInstance().load(workbook);
        }

        public static ExcelEventManager getInstance()
        {
            if (_instance == null)
            {
                _instance = new ExcelEventManager();
            }
            return _instance;
        }
    }
}
