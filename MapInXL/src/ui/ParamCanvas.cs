/*
 * Hosts named UserControl panels in a dialog: each name becomes a list box row, and only the panel
 * whose Tag matches the selected row is shown. Named ParamStatus maps turn controls on or off by
 * control name across the whole control tree.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MapInXL.ui
{
	/// <summary>
	/// A ParamCanvas is used to contain UI elements for the QuantiFill feature.
	/// </summary>
	public partial class ParamCanvas : Form
	{
		private List<UserControl> _panelsList;
		
		private Hashtable statusTable;
		/// <summary>
		/// constructor of the ParamCanvas.
		/// </summary>
		public ParamCanvas()
		{
			InitializeComponent();
			_panelsList = new List<UserControl>();
			statusTable = new Hashtable();
		}

		public void setTitle(String title)
		{
			this.Text = title;
		}
		
		public void addPanel(String name, UserControl panel)
		{
			// Tag holds the panel's position, matching the list row added next; itemSelected
			// relies on this.
			panel.Tag = _panelsList.Count;
			_panelsList.Add(panel);
			paramsListBox.Items.Add(name);
			// Selecting row 0 raises itemSelected for the first panel; later panels start hidden.
			if(_panelsList.Count == 1)
			{
				paramsListBox.SelectedIndex = 0;
				panel.Show();
			}
			else
			{
				panel.Hide();
			}
			paramPanel.Controls.Add(panel);
		}
		
		public void addStatus(ParamStatus status)
		{
			// Hashtable.Add throws on a duplicate name.
			statusTable.Add(status.name, status);
		}
		
		public void setStatus(String name)
		{
			// Unknown status names are ignored.
			if(statusTable.ContainsKey(name))
			{
				ParamStatus status = (ParamStatus) statusTable[name];
				enableCtrl(this, status);
			}
		}
		
		static void enableCtrl(Control ctrl, ParamStatus status)
		{
			if(status.ContainsKey(ctrl.Name))
			{
				// 1 enables, -1 disables; any other value leaves the control unchanged.
				if((int)status[ctrl.Name] == 1)
				{
					ctrl.Enabled = true;
				}
				else if((int)status[ctrl.Name] == -1)
				{
					ctrl.Enabled = false;
				}
			}
			// Recursion reaches panels nested inside paramPanel.
			foreach(Control c in ctrl.Controls)
			{
				enableCtrl(c, status);
			}
		}
		#region event methods
        void itemSelected(object sender, System.EventArgs e)
        {
            foreach (UserControl panel in _panelsList)
            {
                if(((int)panel.Tag)== paramsListBox.SelectedIndex)
                {
                    panel.Show();
                    // For example, a 115-wide list and a 340-wide panel give a width of 485.
                    this.Width = paramsListBox.Width + panel.Width + 30;
                    this.Height = panel.Height + okBtn.Height + 60;
                }
                else
                {
                    panel.Hide();
                }
            }
        }

		/// <summary>
		/// Applies the statuses of a shown caption; each dialog with a caption gives its own.
		/// </summary>
		public virtual void showCaptionStatus()
		{
		}

		public virtual void okBtn_Click(Object sender, EventArgs e){
		}
	
		public virtual void applyBtn_Click(Object sender, EventArgs e){
		}
		#endregion
	}
}
