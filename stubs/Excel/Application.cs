// Stand-in for Excel, the host program of the add-in (Microsoft.Office.Interop.Excel), not a
// spreadsheet: one window showing the active sheet's cells in a grid the user can type in and
// select, the pictures placed on the sheet, and the add-in's ribbon. Only the members the add-in
// and its start call are here.
using System;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlMousePointer
    {
        xlDefault = -4143,
        xlWait = 2
    }

    public class Application
    {
        private Form _window;
        private Worksheet _sheet;
        private Workbook _workbook;
        private XlMousePointer _cursor = XlMousePointer.xlDefault;

        public event AppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave;
        public event AppEvents_WorkbookOpenEventHandler WorkbookOpen;

        public Application()
        {
            _window = new Form();
            _window.Text = "Excel";
            _window.Size = new System.Drawing.Size(900, 650);
            _sheet = new Worksheet(this);
            _workbook = new Workbook(this);
            _window.Controls.Add(_sheet.grid);
            FlowLayoutPanel fileBar = new FlowLayoutPanel();
            fileBar.Dock = DockStyle.Top;
            fileBar.AutoSize = true;
            fileBar.Controls.Add(fileButton("Open...", openClicked));
            fileBar.Controls.Add(fileButton("Save as...", saveClicked));
            _window.Controls.Add(fileBar);
        }

        private static Button fileButton(string text, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            return button;
        }

        private void openClicked(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Workbooks (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            if (dialog.ShowDialog(_window) == DialogResult.OK)
            {
                Workbooks.Open(dialog.FileName);
            }
        }

        private void saveClicked(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Workbooks (*.xlsx)|*.xlsx|All files (*.*)|*.*";
            if (dialog.ShowDialog(_window) == DialogResult.OK)
            {
                _workbook.SaveAs(dialog.FileName);
            }
        }

        internal void beforeSave(Workbook workbook, ref bool cancel)
        {
            if (WorkbookBeforeSave != null)
            {
                WorkbookBeforeSave(workbook, false, ref cancel);
            }
        }

        internal void opened(Workbook workbook)
        {
            if (WorkbookOpen != null)
            {
                WorkbookOpen(workbook);
            }
        }

        public Workbook ActiveWorkbook
        {
            get { return _workbook; }
        }

        public Workbooks Workbooks
        {
            get { return new Workbooks(this); }
        }

        /// <summary>
        /// The host's window; the start docks the add-in's ribbon in it.
        /// </summary>
        public Form window
        {
            get { return _window; }
        }

        public XlMousePointer Cursor
        {
            get { return _cursor; }
            set
            {
                _cursor = value;
                _window.Cursor = value == XlMousePointer.xlWait ? Cursors.WaitCursor : Cursors.Default;
            }
        }

        public object ActiveSheet
        {
            get { return _sheet; }
        }

        /// <summary>
        /// The selected cells as a Range (the smallest rectangle holding them).
        /// </summary>
        public object Selection
        {
            get { return _sheet.selection(); }
        }
    }
}
