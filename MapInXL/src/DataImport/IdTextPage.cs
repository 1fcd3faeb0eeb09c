/*
 * Fills the import wizard's last page with a two-column list: each id from the selection's id
 * column, beside the area name that the geography's idnames table gives it, once init receives the
 * column page and the selection.
 */
using System.Drawing;
using System.Windows.Forms;
using MapInXL.vo;

namespace DataImport
{
    /// <summary>
    /// Last page of the import wizard: the ids as they stand in the worksheet, and the area of
    /// the map each one names.
    /// </summary>
    public class IdTextPage : UserControl
    {
        private Label helpLabel;
        private ListView idsList;

        public IdTextPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.helpLabel = new Label();
            this.idsList = new ListView();
            this.SuspendLayout();
            this.helpLabel.Location = new Point(8, 8);
            this.helpLabel.Size = new Size(500, 50);
            this.idsList.Location = new Point(8, 68);
            this.idsList.Name = "idsList";
            this.idsList.Size = new Size(500, 250);
            this.idsList.View = View.Details;
            this.idsList.Columns.Add("Id", 200);
            this.idsList.Columns.Add("Area of the map", 280);
            this.Controls.Add(this.helpLabel);
            this.Controls.Add(this.idsList);
            this.Name = "IdTextPage";
            this.Size = new Size(520, 330);
            this.ResumeLayout(false);
        }

        public void init(ColTypePage page, Selection selection)
        {
            helpLabel.Text = "The ids are read from \"" + page.colIdStr + "\" as " + page.colIdType +
                (page.needAgregGeo ? ", rolled up into the areas of the map." : ".");
            idsList.Items.Clear();
            System.Collections.Hashtable names = selection.geogr.dataVxf.idnames;
            // Row 0 is skipped as a header when the box is checked. Lookup uses the trimmed,
            // upper-cased id, so " fr " matches key "FR". No match, or no table, leaves the area
            // blank.
            for (int r = page.hasHeadersBox.Checked ? 1 : 0; r < selection.dataStr.GetLength(0); r++)
            {
                string id = selection.dataStr[r, page.colIdIdx];
                string key = id.Trim().ToUpper();
                idsList.Items.Add(new ListViewItem(new string[] { id, names != null && names.ContainsKey(key) ? (string)names[key] : "" }));
            }
        }
    }
}
