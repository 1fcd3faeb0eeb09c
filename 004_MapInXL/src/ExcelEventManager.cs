using Excel = Microsoft.Office.Interop.Excel;

namespace MapInXL
{
    /// <summary>
    /// Holds the Excel application the add-in runs in.
    /// </summary>
    public class ExcelEventManager
    {
        private static ExcelEventManager _instance = null;

        private Excel.Application _app;

        public Excel.Application app
        {
            get { return _app; }
            set { _app = value; }
        }

        private ExcelEventManager()
        {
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
