/*
 * Shows the tasks of a TaskMonitor in a ListViewGrid, one row per TaskRook with seven columns, and
 * lets the user open a watcher window on a row or remove finished tasks. The constructor builds
 * the designer controls and creates the control's own TaskMonitor. The handlers read each row's
 * Tag, expecting a TaskRook, and the delete handlers remove entries from the monitor's Tasks list
 * rather than from the grid's items.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CommonServices.Windows.Forms;

namespace CommonServices.Windows.Forms
{
	public class ctrlTaskMonitor : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Created once in the constructor; its Tasks list is both the grid's data source and the
		/// list that both delete handlers remove from.
		/// </summary>
		TaskMonitor m_TaskMonitor;
		private ListViewGrid listViewGrid_TaskPool;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem miDelete;
		private System.Windows.Forms.MenuItem miDeleteAll;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ctrlTaskMonitor()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Assign our TaskMonitor object
			m_TaskMonitor = new TaskMonitor();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows.Forms Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listViewGrid_TaskPool = new CommonServices.Windows.Forms.ListViewGrid();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.miDelete = new System.Windows.Forms.MenuItem();
			this.miDeleteAll = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// listViewGrid_TaskPool
			// 
			this.listViewGrid_TaskPool.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									this.columnHeader1,
																									this.columnHeader2,
																									this.columnHeader3,
																									this.columnHeader4,
																									this.columnHeader5,
																									this.columnHeader6,
																									this.columnHeader7});
			this.listViewGrid_TaskPool.ContextMenu = this.contextMenu1;
			this.listViewGrid_TaskPool.DataProperties = null;
			this.listViewGrid_TaskPool.DataSource = null;
			this.listViewGrid_TaskPool.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewGrid_TaskPool.FullRowSelect = true;
			this.listViewGrid_TaskPool.GridLines = true;
			this.listViewGrid_TaskPool.HideSelection = false;
			this.listViewGrid_TaskPool.KeyProperty = null;
			this.listViewGrid_TaskPool.Location = new System.Drawing.Point(0, 32);
			this.listViewGrid_TaskPool.MultiSelect = false;
			this.listViewGrid_TaskPool.Name = "listViewGrid_TaskPool";
			this.listViewGrid_TaskPool.Size = new System.Drawing.Size(488, 248);
			this.listViewGrid_TaskPool.TabIndex = 3;
			this.listViewGrid_TaskPool.View = System.Windows.Forms.View.Details;
			this.listViewGrid_TaskPool.ItemActivate += new System.EventHandler(this.listViewGrid_TaskPool_ItemActivate);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Task Id";
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "State";
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "ResponseState";
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "UnhandledException";
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "ResponseException";
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "TaskTimeOut";
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "ResponseTimeOut";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(488, 32);
			this.panel1.TabIndex = 4;
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.miDelete,
																						 this.miDeleteAll});
			// 
			// miDelete
			// 
			this.miDelete.Index = 0;
			this.miDelete.Text = "Delete";
			this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
			// 
			// miDeleteAll
			// 
			this.miDeleteAll.Index = 1;
			this.miDeleteAll.Text = "Delete All";
			this.miDeleteAll.Click += new System.EventHandler(this.miDeleteAll_Click);
			// 
			// ctrlTaskMonitor
			// 
			this.Controls.Add(this.listViewGrid_TaskPool);
			this.Controls.Add(this.panel1);
			this.Name = "ctrlTaskMonitor";
			this.Size = new System.Drawing.Size(488, 280);
			this.Load += new System.EventHandler(this.ctrlTaskMonitor_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// KeyProperty is set first because it is reused as the first data property, and the
		/// property order must match the seven column headers, so adding a column means changing
		/// both places.
		/// </summary>
		private void BindTaskList()
		{
			// Define our key
            listViewGrid_TaskPool.KeyProperty = TypeDescriptor.CreateProperty( typeof( TaskRook ), "TaskId", typeof( string ) );

			// Define our data properties
			listViewGrid_TaskPool.DataProperties = new PropertyDescriptorCollection( new PropertyDescriptor[] {
                                                                        listViewGrid_TaskPool.KeyProperty,                                                                 
                                                                        TypeDescriptor.CreateProperty( typeof( TaskRook ), "State", typeof( TaskWorkStateEnum ) ),
																		TypeDescriptor.CreateProperty( typeof( TaskRook ), "ResponseState", typeof( TaskResponseStateEnum ) ),
																		TypeDescriptor.CreateProperty( typeof( TaskRook ), "UnhandledException", typeof( Exception ) ),
																		TypeDescriptor.CreateProperty( typeof( TaskRook ), "ResponseException", typeof( Exception ) ),
                                                                        TypeDescriptor.CreateProperty( typeof( TaskRook ), "TaskTimeOut", typeof( int ) ),
                                                                        TypeDescriptor.CreateProperty( typeof( TaskRook ), "ResponseTimeOut", typeof( int ) )});

			// Bind our data collection
			listViewGrid_TaskPool.DataSource = m_TaskMonitor.Tasks;
		}

		/// <summary>
		/// Gives the Task wrapped by the first selected row's TaskRook, or null when no row is
		/// selected or the Tag is not a TaskRook; MultiSelect is off, so at most one row can be
		/// selected.
		/// </summary>
		public ITask SelectedTask
		{
			get
			{
				if ( listViewGrid_TaskPool.SelectedItems.Count > 0 )
				{
					object objTag = listViewGrid_TaskPool.SelectedItems[0].Tag;
					if ( objTag is TaskRook )
					{
						return ((TaskRook)objTag).Task;
					}
				}
				return null;
			}
		}
		#region Event handlers
		/// <summary>
		/// Binding runs here rather than in the constructor, so the grid has no data until the Load
		/// event fires.
		/// </summary>
		private void ctrlTaskMonitor_Load(object sender, System.EventArgs e)
		{
			BindTaskList();
		}

		private void listViewGrid_TaskPool_ItemActivate(object sender, System.EventArgs e)
		{
			if ( listViewGrid_TaskPool.SelectedItems.Count > 0 )
			{
				frmTaskWatcher frmWatcher = new frmTaskWatcher();
				object objTag = listViewGrid_TaskPool.SelectedItems[0].Tag;
				// The Tag may be a Task itself or a TaskRook wrapping one; for any other Tag the
				// watcher is shown without this code assigning m_Task.
				if ( objTag is Task )
				{
					frmWatcher.m_Task = (Task)objTag;
				}
				else if ( objTag is TaskRook )
				{
					frmWatcher.m_Task = ((TaskRook)objTag).Task;
				}
				frmWatcher.Show();
			}
		}

		private void miDelete_Click(object sender, System.EventArgs e)
		{
			// Create an array list of selected items
			ArrayList arrItems = new ArrayList( listViewGrid_TaskPool.SelectedItems );

			if ( arrItems.Count == 0 )
				return;

			// Get data source
			IList dataSource = m_TaskMonitor.Tasks;

			// Delete items
			foreach ( ListViewItem lviTask in arrItems )
			{
				// Rows whose Tag is not a TaskRook are skipped, and a TaskRook that is not
				// IsFinished stays in the list, so Delete has no effect on unfinished tasks.
				if ( lviTask.Tag is TaskRook )
				{
					// Cast
					TaskRook tr	= (TaskRook)lviTask.Tag;

					// Check to see if the task is finally done...
					if ( tr.IsFinished )
					{
						// Delete
						dataSource.Remove( tr );
					}
				}
			}
		}

		/// <summary>
		/// Works like miDelete_Click but over every row instead of the selection; unfinished tasks
		/// still remain after Delete All.
		/// </summary>
		private void miDeleteAll_Click(object sender, System.EventArgs e)
		{
			// Create an array list of all items
			ArrayList arrItems = new ArrayList( listViewGrid_TaskPool.Items );

			if ( arrItems.Count == 0 )
				return;

			// Get data source
			IList dataSource = m_TaskMonitor.Tasks;

			// Delete items
			foreach ( ListViewItem lviTask in arrItems )
			{
				if ( lviTask.Tag is TaskRook )
				{
					// Cast
					TaskRook tr	= (TaskRook)lviTask.Tag;

					// Check to see if the task is finally done...
					if ( tr.IsFinished )
					{
						// Delete
						dataSource.Remove( tr );
					}
				}
			}
		}
		#endregion
	}
}
