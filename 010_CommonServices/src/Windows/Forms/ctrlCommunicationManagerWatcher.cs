/*
 * A WinForms user control that shows a container of communication units. A details grid is bound
 * to the container, keyed on Id, with Id, State and Error columns. Three task pool watcher panes
 * stacked below show the task pools of the first three units. The constructor only builds the
 * layout, so nothing is bound until the CommunicationUnitContainer setter stores a container and
 * calls BindControls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommonServices.Windows.Forms
{
	public class ctrlCommunicationManagerWatcher : UserControl
	{
		private Panel panel1;
		private ctrlTaskPoolWatcher tpw_Server;
		private Splitter splitter2;
		private ctrlTaskPoolWatcher tpw_Client;
		private Splitter splitter1;
		private ctrlTaskPoolWatcher tpw_Manager;
		private ListViewGrid listViewGrid_CommunicationUnits;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Splitter splitter3;
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Starts as an empty container, but the grid and panes stay unbound until the setter runs.
		/// </summary>
		private Communication.CommunicationUnitContainer m_Units = new Communication.CommunicationUnitContainer();

		public ctrlCommunicationManagerWatcher()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.tpw_Server = new CommonServices.Windows.Forms.ctrlTaskPoolWatcher();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.tpw_Client = new CommonServices.Windows.Forms.ctrlTaskPoolWatcher();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tpw_Manager = new CommonServices.Windows.Forms.ctrlTaskPoolWatcher();
            this.listViewGrid_CommunicationUnits = new CommonServices.Windows.Forms.ListViewGrid();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tpw_Server);
            this.panel1.Controls.Add(this.splitter2);
            this.panel1.Controls.Add(this.tpw_Client);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.tpw_Manager);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 99);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 413);
            this.panel1.TabIndex = 15;
            // 
            // tpw_Server
            // 
            this.tpw_Server.Caption = "Task Pool Watcher";
            this.tpw_Server.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpw_Server.Location = new System.Drawing.Point(0, 227);
            this.tpw_Server.Name = "tpw_Server";
            this.tpw_Server.Size = new System.Drawing.Size(600, 186);
            this.tpw_Server.TabIndex = 5;
            this.tpw_Server.TaskPool = null;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 224);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(600, 3);
            this.splitter2.TabIndex = 7;
            this.splitter2.TabStop = false;
            // 
            // tpw_Client
            // 
            this.tpw_Client.Caption = "Task Pool Watcher";
            this.tpw_Client.Dock = System.Windows.Forms.DockStyle.Top;
            this.tpw_Client.Location = new System.Drawing.Point(0, 123);
            this.tpw_Client.Name = "tpw_Client";
            this.tpw_Client.Size = new System.Drawing.Size(600, 101);
            this.tpw_Client.TabIndex = 6;
            this.tpw_Client.TaskPool = null;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 120);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(600, 3);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // tpw_Manager
            // 
            this.tpw_Manager.Caption = "Task Pool Watcher";
            this.tpw_Manager.Dock = System.Windows.Forms.DockStyle.Top;
            this.tpw_Manager.Location = new System.Drawing.Point(0, 0);
            this.tpw_Manager.Name = "tpw_Manager";
            this.tpw_Manager.Size = new System.Drawing.Size(600, 120);
            this.tpw_Manager.TabIndex = 4;
            this.tpw_Manager.TaskPool = null;
            // 
            // listViewGrid_CommunicationUnits
            // 
            this.listViewGrid_CommunicationUnits.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewGrid_CommunicationUnits.DataProperties = null;
            this.listViewGrid_CommunicationUnits.DataSource = null;
            this.listViewGrid_CommunicationUnits.Dock = System.Windows.Forms.DockStyle.Top;
            this.listViewGrid_CommunicationUnits.GridLines = true;
            this.listViewGrid_CommunicationUnits.HideSelection = false;
            this.listViewGrid_CommunicationUnits.KeyProperty = null;
            this.listViewGrid_CommunicationUnits.Location = new System.Drawing.Point(0, 0);
            this.listViewGrid_CommunicationUnits.Name = "listViewGrid_CommunicationUnits";
            this.listViewGrid_CommunicationUnits.Size = new System.Drawing.Size(600, 96);
            this.listViewGrid_CommunicationUnits.TabIndex = 16;
            this.listViewGrid_CommunicationUnits.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Unit Id";
            this.columnHeader1.Width = 121;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "State";
            this.columnHeader2.Width = 185;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Error";
            this.columnHeader3.Width = 249;
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter3.Location = new System.Drawing.Point(0, 96);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(600, 3);
            this.splitter3.TabIndex = 17;
            this.splitter3.TabStop = false;
            // 
            // ctrlCommunicationManagerWatcher
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter3);
            this.Controls.Add(this.listViewGrid_CommunicationUnits);
            this.Name = "ctrlCommunicationManagerWatcher";
            this.Size = new System.Drawing.Size(600, 512);
            this.Load += new System.EventHandler(this.ctrlCommunicationManagerWatcher_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void BindControls()
		{
			// Id serves both as the row key and as the first data column. The three descriptors
			// follow the column header order: Unit Id, State, Error.
			listViewGrid_CommunicationUnits.KeyProperty = TypeDescriptor.CreateProperty(typeof(CommonServices.Communication.IController), "Id", typeof(System.String), new Attribute[] { });
			listViewGrid_CommunicationUnits.DataProperties = new PropertyDescriptorCollection
			(
				new PropertyDescriptor[]
				{
					listViewGrid_CommunicationUnits.KeyProperty,
					TypeDescriptor.CreateProperty(typeof(CommonServices.Communication.IController), "State", typeof(CommonServices.Communication.CommunicationStatesEnum), new Attribute[] { }),
					TypeDescriptor.CreateProperty(typeof(CommonServices.Communication.IController), "Error", typeof(System.Exception), new Attribute[] { })
				}
			);
			listViewGrid_CommunicationUnits.DataSource = m_Units;
			// Called only after the key, the data properties and the source are all set, so the
			// grid reads a complete binding.
			listViewGrid_CommunicationUnits.RefreshData();

			// Reset the captions and task pools first so that panes without a unit drop ids and
			// pools left by an earlier container.
			tpw_Manager.TaskPool = null;
			tpw_Client.TaskPool = null;
			tpw_Server.TaskPool = null;
			tpw_Manager.Caption = "Task Pool Watcher";
			tpw_Client.Caption = "Task Pool Watcher";
			tpw_Server.Caption = "Task Pool Watcher";
			if (m_Units != null) 
			{
				if (m_Units.Count > 0)
				{
                    // Units at index 0, 1 and 2 feed the top, middle and bottom panes. With two
                    // units, tpw_Server keeps the null pool and default caption set above. The
                    // cast throws InvalidCastException if an item is not a CommunicationUnit.
                    tpw_Manager.TaskPool = ((Communication.CommunicationUnit)m_Units[0]).m_TaskPool;
					tpw_Manager.Caption = m_Units[0].Id + " Task Pool Watcher";
				}
				if (m_Units.Count > 1)
				{
                    tpw_Client.TaskPool = ((Communication.CommunicationUnit)m_Units[1]).m_TaskPool;
					tpw_Client.Caption = m_Units[1].Id + " Task Pool Watcher";
				}
                if (m_Units.Count > 2)
				{
                    tpw_Server.TaskPool = ((Communication.CommunicationUnit)m_Units[2]).m_TaskPool;
					tpw_Server.Caption = m_Units[2].Id + " Task Pool Watcher";
				}
			}
		}

		private void ctrlCommunicationManagerWatcher_Load(object sender, System.EventArgs e)
		{
		}

		public Communication.CommunicationUnitContainer CommunicationUnitContainer
		{
			get
			{
				return m_Units;
			}
			set
			{
				// Assigning null is allowed: the grid gets a null source, and all three panes
				// revert to their defaults.
				if (this.IsDisposed) throw new System.ObjectDisposedException(typeof(ctrlCommunicationManagerWatcher).Name);

				m_Units = value;
				BindControls();
			}
		}
	}
}
