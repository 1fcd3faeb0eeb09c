/*
 * Stacks three pages in one panel and shows one at a time; show sets which is visible and enables
 * Back, Next and OK by position. Next from the first page checks the roles and builds the
 * aggregation page from them; Next from the second reads the aggregation choices and builds the
 * ids page. init must run before the wizard is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MapInXL.ui;
using MapInXL.vo;

namespace DataImport
{
    /// <summary>
    /// The import wizard, its pages in this order: column roles, aggregation, ids.
    /// </summary>
    public class DataWizard : Form
    {
        private List<UserControl> _pages = new List<UserControl>();
        private int _current;
        private Selection _selection;
        private Panel pagePanel;
        private Button backButton;
        private Button nextButton;
        private Button okButton;
        private Button cancelButton;

        public List<UserControl> Pages
        {
            get { return _pages; }
        }

        public DataWizard()
        {
            InitializeComponent();
            _pages.Add(new ColTypePage());
            _pages.Add(new AgregPage());
            _pages.Add(new IdTextPage());
            foreach (UserControl page in _pages)
            {
                page.Dock = DockStyle.Fill;
                pagePanel.Controls.Add(page);
            }
        }

        private void InitializeComponent()
        {
            this.pagePanel = new Panel();
            this.backButton = new Button();
            this.nextButton = new Button();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.pagePanel.Location = new Point(0, 0);
            this.pagePanel.Size = new Size(520, 330);
            this.backButton.Location = new Point(184, 340);
            this.backButton.Name = "backButton";
            this.backButton.Text = "< Back";
            this.backButton.Click += new EventHandler(backButton_Click);
            this.nextButton.Location = new Point(265, 340);
            this.nextButton.Name = "nextButton";
            this.nextButton.Text = "Next >";
            this.nextButton.Click += new EventHandler(nextButton_Click);
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(356, 340);
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(437, 340);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(520, 375);
            this.Controls.Add(this.pagePanel);
            this.Controls.Add(this.backButton);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import data";
            this.ResumeLayout(false);
        }

        public void init(Geogr geogr, TypeScenario scenario, Selection selection)
        {
            _selection = selection;
            ((ColTypePage)_pages[0]).init(geogr, scenario, selection);
            show(0);
        }

        private void show(int index)
        {
            _current = index;
            for (int i = 0; i < _pages.Count; i++)
            {
                _pages[i].Visible = i == index;
            }
            backButton.Enabled = index > 0;
            // With three pages, index 0 enables Next only, 1 Back and Next, 2 Back and OK.
            nextButton.Enabled = index < _pages.Count - 1;
            okButton.Enabled = index == _pages.Count - 1;
        }

        private void backButton_Click(object sender, EventArgs e)
        {
            // Back reads nothing; going forward again rebuilds the next page, so its choices start
            // over.
            show(_current - 1);
        }

        /// <summary>
        /// Reads the page shown and prepares the next one; incomplete roles keep the first page.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            // Both later pages are built from the first page's settings.
            ColTypePage colTypePage = (ColTypePage)_pages[0];
            // At index 1 the else branch runs; Next is disabled on the last page, so no other
            // index reaches here.
            if (_current == 0)
            {
                string missing = colTypePage.readRoles();
                if (missing.Length > 0)
                {
                    MessageBox.Show(missing, "Import data");
                    return;
                }
                ((AgregPage)_pages[1]).init(colTypePage, _selection.dataStr.GetLength(1));
            }
            else
            {
                ((AgregPage)_pages[1]).readAgregs();
                ((IdTextPage)_pages[2]).init(colTypePage, _selection);
            }
            show(_current + 1);
        }
    }
}
