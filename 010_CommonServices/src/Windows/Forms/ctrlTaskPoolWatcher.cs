/*
 * Shows a TaskPool in a user control: a property grid on the left displays the pool itself, and a
 * list view grid on the right lists the tasks in its TaskBiandleContainer, one column per task
 * property. Setting TaskPool unhooks the ListChanged handler from the previous pool, hooks it onto
 * the new one and rebinds both views. Each list change refreshes the property grid, marshalled
 * onto the UI thread when it arrives from another thread. Activating a row opens a frmTaskWatcher
 * for that task, and destroying the control's handle outside of handle recreation unhooks the
 * handler.
 */
using System;

using System.Collections.Generic;

using System.ComponentModel;

using System.Drawing;


using System.Windows.Forms;



namespace CommonServices.Windows.Forms

{
	public class ctrlTaskPoolWatcher : System.Windows.Forms.UserControl
    {
		private System.Windows.Forms.ColumnHeader columnHeader1;

		private System.Windows.Forms.ColumnHeader columnHeader2;

		private System.Windows.Forms.ColumnHeader columnHeader3;

		private System.Windows.Forms.ColumnHeader columnHeader4;

		private System.Windows.Forms.ColumnHeader columnHeader5;

		private System.Windows.Forms.ColumnHeader columnHeader6;

		private System.Windows.Forms.ColumnHeader columnHeader7;

		private System.Windows.Forms.PropertyGrid propGrid_TaskPool;

		private System.Windows.Forms.Panel panel1;

		private System.Windows.Forms.Splitter splitter1;

		private System.Windows.Forms.Label lbCaption;

		/// <summary>

		/// Required designer variable.

		/// </summary>

		private System.ComponentModel.Container components = null;



		/// <summary>
		/// The pool currently shown; null leaves both views empty.
		/// </summary>
		private TaskPool m_TaskPool	= null;

		private ListViewGrid listViewGrid_TaskPool;



		public ctrlTaskPoolWatcher()
        {
			//

			// Required for Windows Form Designer support

			//

			InitializeComponent();



			// Subscribed here so the pool's ListChanged handler is removed when the window goes
			// away, not only when the pool is replaced.
			this.HandleDestroyed+= new EventHandler(ctrlTaskPoolWatcher_HandleDestroyed);

		}



		/// <summary>

		/// Clean up any resources being used.

		/// </summary>

		protected override void Dispose(bool disposing)
        {
			if(disposing)
            {
				if(components != null)
                {

					components.Dispose();
                }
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
			this.listViewGrid_TaskPool = new CommonServices.Windows.Forms.ListViewGrid();

			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();

			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();

			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();

			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();

			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();

			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();

			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();

			this.propGrid_TaskPool = new System.Windows.Forms.PropertyGrid();

			this.panel1 = new System.Windows.Forms.Panel();

			this.splitter1 = new System.Windows.Forms.Splitter();

			this.lbCaption = new System.Windows.Forms.Label();

			this.panel1.SuspendLayout();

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

			this.listViewGrid_TaskPool.DataProperties = null;

			this.listViewGrid_TaskPool.DataSource = null;

			this.listViewGrid_TaskPool.Dock = System.Windows.Forms.DockStyle.Fill;

			this.listViewGrid_TaskPool.FullRowSelect = true;

			this.listViewGrid_TaskPool.GridLines = true;

			this.listViewGrid_TaskPool.HideSelection = false;

			this.listViewGrid_TaskPool.KeyProperty = null;

			this.listViewGrid_TaskPool.Location = new System.Drawing.Point(72, 0);

			this.listViewGrid_TaskPool.MultiSelect = false;

			this.listViewGrid_TaskPool.Name = "listViewGrid_TaskPool";

			this.listViewGrid_TaskPool.Size = new System.Drawing.Size(448, 305);

			this.listViewGrid_TaskPool.TabIndex = 2;

			this.listViewGrid_TaskPool.View = System.Windows.Forms.View.Details;

			this.listViewGrid_TaskPool.ItemActivate += new EventHandler(listViewGrid_TaskPool_ItemActivate);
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

			// propGrid_TaskPool

			// 

			this.propGrid_TaskPool.CommandsVisibleIfAvailable = true;

			this.propGrid_TaskPool.Dock = System.Windows.Forms.DockStyle.Left;

			this.propGrid_TaskPool.HelpVisible = false;

			this.propGrid_TaskPool.LargeButtons = false;

			this.propGrid_TaskPool.LineColor = System.Drawing.SystemColors.ScrollBar;

			this.propGrid_TaskPool.Location = new System.Drawing.Point(0, 0);

			this.propGrid_TaskPool.Name = "propGrid_TaskPool";

			this.propGrid_TaskPool.Size = new System.Drawing.Size(72, 305);

			this.propGrid_TaskPool.TabIndex = 3;

			this.propGrid_TaskPool.Text = "TaskPool Properties";

			this.propGrid_TaskPool.ToolbarVisible = false;

			this.propGrid_TaskPool.ViewBackColor = System.Drawing.SystemColors.Window;

			this.propGrid_TaskPool.ViewForeColor = System.Drawing.SystemColors.WindowText;

			// 

			// panel1

			// 

			this.panel1.Controls.Add(this.splitter1);

			this.panel1.Controls.Add(this.listViewGrid_TaskPool);

			this.panel1.Controls.Add(this.propGrid_TaskPool);

			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;

			this.panel1.Location = new System.Drawing.Point(0, 23);

			this.panel1.Name = "panel1";

			this.panel1.Size = new System.Drawing.Size(520, 305);

			this.panel1.TabIndex = 4;

			// 

			// splitter1

			// 

			this.splitter1.Location = new System.Drawing.Point(72, 0);

			this.splitter1.Name = "splitter1";

			this.splitter1.Size = new System.Drawing.Size(3, 305);

			this.splitter1.TabIndex = 4;

			this.splitter1.TabStop = false;

			// 

			// lbCaption

			// 

			this.lbCaption.Dock = System.Windows.Forms.DockStyle.Top;

			this.lbCaption.Location = new System.Drawing.Point(0, 0);

			this.lbCaption.Name = "lbCaption";

			this.lbCaption.Size = new System.Drawing.Size(520, 23);

			this.lbCaption.TabIndex = 5;

			this.lbCaption.Text = "Task Pool Watcher";

			this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

			// 

			// ctrlTaskPoolWatcher

			// 

			this.Controls.Add(this.panel1);

			this.Controls.Add(this.lbCaption);

			this.Name = "ctrlTaskPoolWatcher";

			this.Size = new System.Drawing.Size(520, 328);

			this.panel1.ResumeLayout(false);

			this.ResumeLayout(false);

		}
		#endregion



		/// <summary>

		/// Get or setting TaskPool for this control

		/// </summary>

		public TaskPool TaskPool
        {
			get

			{ 

							return m_TaskPool;

						}

			set

			{
			    // A disposed control refuses a new pool.
			    if(this.IsDisposed)
                {
				    throw new ArgumentNullException(typeof(ctrlTaskPoolWatcher).Name);
                }

                // The handler is removed from the old pool's container before the field changes;
                // after the change the old reference would be gone, and its events would keep
                // reaching this control.
                UnWireTaskChanges();



				m_TaskPool = value; 



				WireTaskChanges();

				// Rebinding also runs for null, which clears both views.
				BindControls();
			}
		}

		/// <summary>

		/// Get or setting this ctrlTaskPoolWatcher title

		/// </summary>

		public string Caption
        {
			get

			{

				return lbCaption.Text; 

			}
            set

			{

				if(this.IsDisposed)
                {
					throw new ArgumentNullException(typeof(ctrlTaskPoolWatcher).Name);
                }

				lbCaption.Text = value;

			}
		}

		/// <summary>

		/// Get seleceted this ctrlTaskPoolWatcher Task

		/// </summary>

		public Task SelectedTask
        {
			get

			{

					if(listViewGrid_TaskPool.FocusedItem == null)
                    {
 						return null;
                    }

                // Relies on each list item's Tag holding its Task, which the item-activate handler
                // reads as well.
                return (Task)listViewGrid_TaskPool.FocusedItem.Tag;

			}
		}



		private void WireTaskChanges()
        {
			if(m_TaskPool == null)
            {
				return;
            }

			// Only the task container's changes are watched; changes to the pool's own properties
			// do not trigger a refresh.
			m_TaskPool.TaskBiandleContainer.ListChanged += new ListChangedEventHandler(TaskBiandleContainer_ListChanged);
		}

		private void UnWireTaskChanges()
        {
			if(m_TaskPool == null)
            {
				return;
            }

			// Removing through a newly built delegate works because delegates compare equal by
			// target and method.
			m_TaskPool.TaskBiandleContainer.ListChanged -= new ListChangedEventHandler(TaskBiandleContainer_ListChanged);
		}



		private void ctrlTaskPoolWatcher_HandleDestroyed(object sender, EventArgs e)
        {
			// While the handle is being recreated the control lives on, so the subscription is
			// kept.
			if(RecreatingHandle)
            {
				return;
            }
			if(m_TaskPool != null)
            {
				m_TaskPool.TaskBiandleContainer.ListChanged -= new ListChangedEventHandler(TaskBiandleContainer_ListChanged);
            }

			UnWireTaskChanges();
		}

        private void BindControls()

        {

            #region Bind propGrid_TaskPool

            if (m_TaskPool != null)

            {

                propGrid_TaskPool.SelectedObject = m_TaskPool;



                // TaskId, read as a string, is the key property and also the first of the seven
                // display columns.
                listViewGrid_TaskPool.KeyProperty = TypeDescriptor.CreateProperty(typeof(Task), "TaskId", typeof(string));

                // The order matches the seven column headers created in InitializeComponent.
                PropertyDescriptor[] tp = {listViewGrid_TaskPool.KeyProperty,

                                              TypeDescriptor.CreateProperty(typeof(Task), "State",typeof(TaskWorkStateEnum)),

                                              TypeDescriptor.CreateProperty(typeof(Task), "ResponseState",typeof(TaskResponseStateEnum)),

                                              TypeDescriptor.CreateProperty(typeof(Task), "UnhandledException",typeof(Exception)),

                                              TypeDescriptor.CreateProperty(typeof(Task), "ResponseException",typeof(Exception)),

                                              TypeDescriptor.CreateProperty(typeof(Task), "TaskTimeOut",typeof(Int32)),

                                              TypeDescriptor.CreateProperty(typeof(Task), "ResponseTimeOut",typeof(Int32))
                                          

                                          };
                listViewGrid_TaskPool.DataProperties = new PropertyDescriptorCollection(tp);

                // The list binds to the same container whose ListChanged event this control
                // watches.
                listViewGrid_TaskPool.DataSource = m_TaskPool.TaskBiandleContainer;

            }

            else

            {

                propGrid_TaskPool.SelectedObject = null;

                listViewGrid_TaskPool.DataSource = null;

            }



            // Runs in both branches, so the list is redrawn empty when the pool is null.
            listViewGrid_TaskPool.RefreshData();

            #endregion



        }


        private void listViewGrid_TaskPool_ItemActivate(object sender, EventArgs e)
        {
            // MultiSelect is off, so there is at most one selected item.
            if (listViewGrid_TaskPool.SelectedItems.Count > 0)
            {
                frmTaskWatcher watcher = new frmTaskWatcher();
                // The task is handed over through a field before Show, and each activation opens a
                // new window.
                watcher.m_Task = (Task)listViewGrid_TaskPool.SelectedItems[0].Tag;
                watcher.Show();

            }

        }
        
        private void TaskBiandleContainer_ListChanged(object sender, ListChangedEventArgs e)
        {
            // ListChanged may be raised on a worker thread; BeginInvoke queues the refresh on the
            // UI thread without making that thread wait.
            if (propGrid_TaskPool.InvokeRequired)
            {
                ListChangedEventHandler ev = new ListChangedEventHandler(UIThread_TaskBiandleContainer_ListChanged);
                this.BeginInvoke(ev, new object[] { sender, e });
                return;
            }

            UIThread_TaskBiandleContainer_ListChanged(sender, e);

        }

        private void UIThread_TaskBiandleContainer_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                propGrid_TaskPool.Refresh();

            }
            catch (Exception)
            {
                System.Diagnostics.Debugger.Break();
            }

        }

    }

}
