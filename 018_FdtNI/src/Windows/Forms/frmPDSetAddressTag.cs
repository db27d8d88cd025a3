/*
 * Changes either the tag or the bus address of one physical device through NI board calls. Each
 * step is reported two ways: as a trace line shown in the list view grid, and as an audit-trail
 * event sent to the FDT container. Clicking Set hands SetPDChanges to a task. That method picks
 * SetPDTag or SetPDAddress from the radio buttons, and each of those opens the device, issues its
 * NI calls with waits of the configured number of seconds, closes the device and ends the audit
 * transaction. The form refuses to close while that task is pending, and task_TaskFinished clears
 * it and re-enables Set.
 */
namespace Fdt.NI.Windows.Forms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using CommonServices.Windows.Forms;
	using NIBoardServices = NIFBUS.NIBoardServices;
	using CommonServices;
	using Fdt.NI.BoardUtils;
	using System.Resources;

	[System.Runtime.InteropServices.ComVisible(false)]
	public class frmPDSetAddressTag : System.Windows.Forms.Form
	{
        /// <summary>
        /// Supplies the container, system tag and schema path used by every audit-trail call.
        /// </summary>
        private FdtTypeManager m_TypeManager = null;
		/// <summary>
		/// Passed both to the list view listener and to every Trace.WriteLine in this class.
		/// </summary>
		private string m_TraceCategory = "Action";
        /// <summary>
        /// The device being changed; its Parent is cast to InterfaceDevice to reach the board
        /// manager and the communication link id.
        /// </summary>
        private PhysicalDevice m_PD = null;
		/// <summary>
		/// Added to the global Trace.Listeners in the constructor and removed again in the Closing
		/// handler.
		/// </summary>
		private CommonServices.Diagnostics.ListViewTraceListener m_Tracer;
        /// <summary>
        /// Non-null from the Set click until task_TaskFinished runs; while it is set the form
        /// cannot be closed.
        /// </summary>
        private CommonServices.Task m_Task= null;
		private System.Windows.Forms.Label label1;
		
		private System.Windows.Forms.TextBox txDeviceID;
		private System.Windows.Forms.TextBox txPDTag;
		private System.Windows.Forms.TextBox txAddress;
		private System.Windows.Forms.RadioButton radioButton2;
		private CommonServices.Windows.Forms.ListViewGrid listViewGrid1;
		private System.Windows.Forms.Button btnSet;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		internal System.Windows.Forms.RadioButton rbtnSetPDTag;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nUDInterval;
        private System.Windows.Forms.NumericUpDown nUDTimeOut;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;

        /// <summary>
        /// Filled on first use by the boardManager property, never directly.
        /// </summary>
        private NIBoardServices m_boardManager = null;

		public frmPDSetAddressTag()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Trace.Listeners is process-wide, so this listener stays registered until the Closing
			// handler removes it.
			m_Tracer = new CommonServices.Diagnostics.ListViewTraceListener( listViewGrid1, 20, m_TraceCategory );
			System.Diagnostics.Trace.Listeners.Add(m_Tracer);

            // map the trace entry prefixes to the glyphs of the image list
            this.listViewGrid1.ImageTemplate.Add( "TraceEntry%[Wait]" , 1);
            // Every message written in this class starts with one of these three prefixes, so each
            // row gets the image at index 0, 1 or 2 of imageList1.
            this.listViewGrid1.ImageTemplate.Add( "TraceEntry%[FAILED]" , 0 );
            this.listViewGrid1.ImageTemplate.Add( "TraceEntry%[SUCCESS]" , 2 );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPDSetAddressTag));
			this.label1 = new System.Windows.Forms.Label();
			this.txDeviceID = new System.Windows.Forms.TextBox();
			this.txPDTag = new System.Windows.Forms.TextBox();
			this.txAddress = new System.Windows.Forms.TextBox();
			this.btnSet = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.rbtnSetPDTag = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.listViewGrid1 = new CommonServices.Windows.Forms.ListViewGrid();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.label3 = new System.Windows.Forms.Label();
			this.nUDInterval = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.nUDTimeOut = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.nUDInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nUDTimeOut)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(4, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(76, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "DeviceID";
			// 
			// txDeviceID
			// 
			this.txDeviceID.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txDeviceID.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txDeviceID.Location = new System.Drawing.Point(80, 6);
			this.txDeviceID.Name = "txDeviceID";
			this.txDeviceID.ReadOnly = true;
			this.txDeviceID.Size = new System.Drawing.Size(260, 13);
			this.txDeviceID.TabIndex = 4;
			this.txDeviceID.Text = "";
			// 
			// txPDTag
			// 
			this.txPDTag.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txPDTag.Enabled = false;
			this.txPDTag.Location = new System.Drawing.Point(100, 28);
			this.txPDTag.Name = "txPDTag";
			this.txPDTag.Size = new System.Drawing.Size(232, 20);
			this.txPDTag.TabIndex = 2;
			this.txPDTag.Text = "";
			// 
			// txAddress
			// 
			this.txAddress.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txAddress.Enabled = false;
			this.txAddress.Location = new System.Drawing.Point(100, 60);
			this.txAddress.Name = "txAddress";
			this.txAddress.Size = new System.Drawing.Size(232, 20);
			this.txAddress.TabIndex = 3;
			this.txAddress.Text = "";
			// 
			// btnSet
			// 
			this.btnSet.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSet.Location = new System.Drawing.Point(12, 240);
			this.btnSet.Name = "btnSet";
			this.btnSet.TabIndex = 4;
			this.btnSet.Text = "Set";
			this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(260, 240);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Close";
			// 
			// rbtnSetPDTag
			// 
			this.rbtnSetPDTag.Location = new System.Drawing.Point(12, 28);
			this.rbtnSetPDTag.Name = "rbtnSetPDTag";
			this.rbtnSetPDTag.Size = new System.Drawing.Size(88, 24);
			this.rbtnSetPDTag.TabIndex = 0;
			this.rbtnSetPDTag.Text = "Set PD Tag";
			this.rbtnSetPDTag.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(12, 60);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(88, 24);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Text = "Set Address";
			// 
			// listViewGrid1
			// 
			this.listViewGrid1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.listViewGrid1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.columnHeader1,
																							 this.columnHeader2});
			this.listViewGrid1.DataProperties = null;
			this.listViewGrid1.DataSource = null;
			this.listViewGrid1.FullRowSelect = true;
			this.listViewGrid1.KeyProperty = null;
			this.listViewGrid1.Location = new System.Drawing.Point(0, 268);
			this.listViewGrid1.Name = "listViewGrid1";
			this.listViewGrid1.Size = new System.Drawing.Size(344, 128);
			this.listViewGrid1.SmallImageList = this.imageList1;
			this.listViewGrid1.TabIndex = 6;
			this.listViewGrid1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Category";
			this.columnHeader1.Width = 75;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Message";
			this.columnHeader2.Width = 262;
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(13, 13);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 23);
			this.label3.TabIndex = 7;
			this.label3.Text = "NI Calls Interval:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nUDInterval
			// 
			this.nUDInterval.Location = new System.Drawing.Point(100, 96);
			this.nUDInterval.Name = "nUDInterval";
			this.nUDInterval.Size = new System.Drawing.Size(68, 20);
			this.nUDInterval.TabIndex = 8;
			this.nUDInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nUDInterval.Value = new System.Decimal(new int[] {
                                                                           5,
																		  0,
																		  0,
																		  0});
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 164);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 23);
			this.label4.TabIndex = 9;
			this.label4.Text = "Time Out:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nUDTimeOut
			// 
			this.nUDTimeOut.Location = new System.Drawing.Point(100, 164);
			this.nUDTimeOut.Maximum = new System.Decimal(new int[] {
                                                                       10000,
																	  0,
																	  0,
																	  0});
			this.nUDTimeOut.Minimum = new System.Decimal(new int[] {
                                                                       1,
																	  0,
																	  0,
																	  -2147483648});
			this.nUDTimeOut.Name = "nUDTimeOut";
			this.nUDTimeOut.Size = new System.Drawing.Size(68, 20);
			this.nUDTimeOut.TabIndex = 10;
			this.nUDTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nUDTimeOut.Value = new System.Decimal(new int[] {
                                                                     1,
																	0,
																	0,
																	-2147483648});
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(168, 96);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(28, 23);
			this.label5.TabIndex = 11;
			this.label5.Text = "sec.";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(168, 164);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(28, 23);
			this.label6.TabIndex = 12;
			this.label6.Text = "sec.";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 120);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(320, 40);
			this.label2.TabIndex = 13;
			this.label2.Text = "Time interval between physical requests may has dramatic effect on the results. T" +
				"his interval must be enough to complete the processes in the NI FBUS layer.";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 188);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(320, 40);
			this.label7.TabIndex = 14;
			this.label7.Text = "Interrupting the PD changes because of TimeOut does not interrupt the processes a" +
				"lready started in the NI FBUS layer. The state of the PD may be uncertain.";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox1.Location = new System.Drawing.Point(8, 88);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 4);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox2.Location = new System.Drawing.Point(8, 232);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(328, 4);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "groupBox2";
			// 
			// frmPDSetAddressTag
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 410);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.nUDTimeOut);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.nUDInterval);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.listViewGrid1);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.rbtnSetPDTag);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSet);
			this.Controls.Add(this.txAddress);
			this.Controls.Add(this.txPDTag);
			this.Controls.Add(this.txDeviceID);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "frmPDSetAddressTag";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Set Address or Tag of Physical Device";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPDSetAddressTag_Closing);
			this.Load += new System.EventHandler(this.frmPDSetAddressTag_Load);
			((System.ComponentModel.ISupportInitialize)(this.nUDInterval)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nUDTimeOut)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        #region Audit_Trail_Calls

        /// <summary>
        /// Builds an empty audit document with the default and "fdt" namespaces. One instance is
        /// reused for a whole operation, and each Post method clears its event list before adding,
        /// so every post sends exactly one event.
        /// </summary>
        private Fdt.Xml.DTMAuditTrailSchema.FDT GetAudit()
        {
            Fdt.Xml.DTMAuditTrailSchema.FDT audit = new Fdt.Xml.DTMAuditTrailSchema.FDT();
            audit.AddNamespace("", "x-schema:DTMAuditTrailSchema.xml");
            audit.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
            return audit;
        }
        /// <summary>
        /// Replaces the document's events with a single function event holding the display text and
        /// sends it to the container. Any exception, including an InvalidCastException when the
        /// container lacks IDtmAuditTrailEvents, is swallowed, so auditing never stops a device
        /// change.
        /// </summary>
        private void PostFunctionEvent(Fdt.Xml.DTMAuditTrailSchema.FDT audit, string display)
        {
            Fdt.Xml.DTMAuditTrailSchema.AuditTrailEvent atevent = new Fdt.Xml.DTMAuditTrailSchema.AuditTrailEvent();
            atevent.AuditTrailFunctionEvent = new Fdt.Xml.DTMAuditTrailSchema.AuditTrailFunctionEvent();
            atevent.AuditTrailFunctionEvent.display = display;
            audit.AuditTrailEvent.Clear();
            audit.AuditTrailEvent.Add(atevent);
            try
            {
                ((Jigfdt.Fdt100.IDtmAuditTrailEvents)TypeManager.FdtContainer).OnAuditTrailEvent(TypeManager.SystemTag, audit.GetXML(TypeManager.SchemaPath));
            }
            catch (Exception e)
            {
                string message = e.Message;
            }

        }
        /// <summary>
        /// Like PostFunctionEvent, but sends a variable event with the new and old display values,
        /// and serialises with GetXML(null) instead of the schema path.
        /// </summary>
        private void PostVariableEvent(Fdt.Xml.DTMAuditTrailSchema.FDT audit, string name, string changedto, string changedfrom)
        {
            Fdt.Xml.DTMAuditTrailSchema.AuditTrailEvent atevent = new Fdt.Xml.DTMAuditTrailSchema.AuditTrailEvent();
            atevent.AuditTrailVariableEvent = new Fdt.Xml.DTMAuditTrailSchema.AuditTrailVariableEvent();
            atevent.AuditTrailVariableEvent.name = name;
            atevent.AuditTrailVariableEvent.ChangedTo = new Fdt.Xml.DTMAuditTrailSchema.ChangedTo();
            atevent.AuditTrailVariableEvent.ChangedTo.AuditTrailVariable = new Fdt.Xml.DTMAuditTrailSchema.AuditTrailVariable();
            atevent.AuditTrailVariableEvent.ChangedTo.AuditTrailVariable.display = changedto;
            atevent.AuditTrailVariableEvent.ChangedFrom = new Fdt.Xml.DTMAuditTrailSchema.ChangedFrom();
            atevent.AuditTrailVariableEvent.ChangedFrom.AuditTrailVariable = new Fdt.Xml.DTMAuditTrailSchema.AuditTrailVariable();
            atevent.AuditTrailVariableEvent.ChangedFrom.AuditTrailVariable.display = changedfrom;
            audit.AuditTrailEvent.Clear();
            audit.AuditTrailEvent.Add(atevent);
            try
            {
                ((Jigfdt.Fdt100.IDtmAuditTrailEvents)TypeManager.FdtContainer).OnAuditTrailEvent(TypeManager.SystemTag, audit.GetXML(null));
            }
            catch (Exception e)
            {
                string message = e.Message;
            }

        }
        #endregion

        public PhysicalDevice PD
        {
            get{ return m_PD; }
            set{ m_PD= value;}
        }

        public FdtTypeManager TypeManager
        {
            get { return m_TypeManager; }
            set { m_TypeManager = value; }
        }

        /// <summary>
        /// The first access needs m_PD set and its Parent to be an InterfaceDevice, or the cast
        /// throws; later accesses return the cached instance.
        /// </summary>
        private NIBoardServices boardManager
        {
            get
            {
                if( m_boardManager==null )
                {
                    InterfaceDevice id = (InterfaceDevice)m_PD.Parent;
                    m_boardManager = id.NIBoardManager;

                }
                return m_boardManager;
            }
        }
		
		/// <summary>
		/// The text boxes double as the input for the new values, so they start from the device's
		/// current DeviceID, tag and address; nothing is loaded if PD is null.
		/// </summary>
		private void LoadData()
		{
			if( m_PD==null )
				return;
			
			txDeviceID.Text= m_PD.DeviceID;
			txPDTag.Text   = m_PD.PDTag;
			txAddress.Text = m_PD.Address.ToString();
		}

		/// <summary>
		/// The procedure run by the task. The radio state is read when it runs, not when Set was
		/// clicked. With neither radio checked (the initial state) it takes the address path.
		/// Exceptions end up as a [FAILED] trace line; in practice they come from an unparsable
		/// address or a failing ClosePD.
		/// </summary>
		private void SetPDChanges( object info )
		{
			try
			{
				if (rbtnSetPDTag.Checked)
				{
					SetPDTag();
				}
				else
				{
					SetPDAddress();
				}
			}
			catch( Exception ex )
			{
				System.Diagnostics.Trace.WriteLine( "[FAILED]" + ex.Message, m_TraceCategory );
			}						

		}

		/// <summary>
		/// Captures the original address, starts a transaction and opens the device. If the tag
		/// text differs, it calls nifClear, waits, then nifSetTag. In every case it then waits,
		/// writes the original address back, and waits up to 30 s for the device to come online.
		/// With the interval at 5 and a changed tag, the three sleeps (after the clear, before the
		/// restore, after closing) add 15 s.
		/// </summary>
		private void SetPDTag()
		{
			uint pdDesc = 0;
			int nifError=0;
			// Whole seconds: the cast truncates, and 0 skips every sleep. The NumericUpDown keeps
			// its default 0–100 range.
			int waitInterval= (int)nUDInterval.Value;
			// Read before any NI call so the restore step writes back the address the device had
			// when the change started.
			byte address = m_PD.Address;
            Fdt.Xml.DTMAuditTrailSchema.FDT audit = GetAudit();

			try
			{
                try
                {
                    ((Jigfdt.Fdt100.IDtmAuditTrailEvents)TypeManager.FdtContainer).OnStartTransaction(TypeManager.SystemTag);
                }
                catch (Exception e)
                {
                    string message = e.Message;
                }

                PostFunctionEvent(audit, string.Format("SetPDTag ..."));

				pdDesc = OpenPD();

				// When the text equals the current tag, the clear and set are skipped, but the
				// address restore and online wait below still run.
				if (txPDTag.Text.CompareTo(m_PD.PDTag) != 0)
				{
					System.Diagnostics.Trace.WriteLine( "[Wait]Clearing the PD settings ...", m_TraceCategory );	
					byte tagClear = 1;
                    PostFunctionEvent(audit, string.Format("nifClear ... tagClear = {0}", tagClear.ToString()));

					nifError = boardManager.nifClear( pdDesc, tagClear);	

					if( nifError!=0 )
                    {
						System.Diagnostics.Trace.WriteLine( "[FAILED]FAILED", m_TraceCategory );
                        PostFunctionEvent(audit, string.Format("nifClear ... FAILED with nifError={0}", nifError));
                        
                        throw new Exception( String.Format( "Can not clear the PD Tag!\n NI call returns with error code:{0}", nifError ));
                    }

					System.Diagnostics.Trace.WriteLine( "[SUCCESS]SUCCESS", m_TraceCategory );
                    PostFunctionEvent(audit, string.Format("nifClear ... SUCCESS"));
					
					// we need to wait here at least device reset and adjustment time.	
					System.Diagnostics.Trace.WriteLine( string.Format("[Wait]Wait {0}s ...", waitInterval), m_TraceCategory );	
					if( waitInterval > 0 )
					{
						System.Threading.Thread.Sleep( waitInterval* 1000 );
					}
					
					System.Diagnostics.Trace.WriteLine( "[Wait]Set the PD Tag ...", m_TraceCategory );	
                    PostFunctionEvent(audit, string.Format("nifSetTag ..."));

					nifError = boardManager.nifSetTag( pdDesc, txPDTag.Text);	

					if( nifError!=0 )
					{
						System.Diagnostics.Trace.WriteLine( "[FAILED]FAILED", m_TraceCategory );
                        PostFunctionEvent(audit, string.Format("nifSetTag ... FAILED with nifError={0}", nifError));

						throw new Exception( String.Format("Can not set the PD Tag!\n NI call returns with error code:{0}", nifError)); 

					}

					System.Diagnostics.Trace.WriteLine( "[SUCCESS]SUCCESS", m_TraceCategory );
                    // Posted before m_PD is refreshed, so m_PD.PDTag still holds the old tag for
                    // the "from" value.
                    PostVariableEvent(audit, "DeviceTag", txPDTag.Text, m_PD.PDTag);
                    PostFunctionEvent(audit, string.Format("nifSetTag ... SUCCESS"));
				}


				// wait to device prepare
				System.Diagnostics.Trace.WriteLine( string.Format("[Wait]Wait {0}s ...", waitInterval), m_TraceCategory );	
				if( waitInterval > 0 )
				{
					System.Threading.Thread.Sleep( waitInterval* 1000 );
				}

				System.Diagnostics.Trace.WriteLine( "[Wait]Restore the PD address ...", m_TraceCategory );	
                PostFunctionEvent(audit, string.Format("nifSetAddress ... address = {0}", address.ToString()));

				nifError = boardManager.nifSetAddress( pdDesc, (ushort)address);	

				if( nifError!=0 )
				{
					System.Diagnostics.Trace.WriteLine( "[FAILED]FAILED", m_TraceCategory );
                    PostFunctionEvent(audit, string.Format("nifSetAddress ... FAILED with nifError={0}", nifError));

					throw new Exception( String.Format("Can not set the PD Address!\n NI call returns with error code:{0}", nifError)); 
				}

                PD.ManualUpdate(false);

				System.Diagnostics.Trace.WriteLine( "[SUCCESS]SUCCESS", m_TraceCategory );				
                PostFunctionEvent(audit, string.Format("nifSetAddress ... SUCCESS"));

				System.Diagnostics.Trace.WriteLine( String.Format("[Wait]Wait {0} to connect...", PD.PDTag ), m_TraceCategory );
				// Waits up to 30000 ms; the result is not checked, so a device that stays offline
				// still leads to a Finished line.
				PD.WaitToComeOnline( 30000 );
				
			}
			catch( Exception e )
			{
				System.Diagnostics.Trace.WriteLine( "[FAILED]" + e.Message, m_TraceCategory );

			}
			finally
			{
				// pdDesc stays 0 when OpenPD threw, so no close or extra wait happens. An
				// exception from ClosePD leaves this finally early, skipping the Finished line and
				// OnEndTransaction.
				if( pdDesc!=0 )
				{
					// close connection
					ClosePD( pdDesc );

					System.Diagnostics.Trace.WriteLine( string.Format("[Wait]Wait {0}s ...", waitInterval), m_TraceCategory );	
					if( waitInterval > 0 )
					{
						System.Threading.Thread.Sleep( waitInterval* 1000 );
					}

				}
				
				// Written after failures too; the [FAILED] line above it is the only sign of an
				// error.
				System.Diagnostics.Trace.WriteLine( string.Format("[SUCCESS]Finished"), m_TraceCategory );
                PostFunctionEvent(audit, string.Format("SetPDTag ... FINISHED"));
                try
                {
                    ((Jigfdt.Fdt100.IDtmAuditTrailEvents)TypeManager.FdtContainer).OnEndTransaction(TypeManager.SystemTag);
                }
                catch (Exception e)
                {
                    string message = e.Message;
                }

                
			}
		}
		
		/// <summary>
		/// Parses the address before starting the transaction, so bad input such as "abc" or "300"
		/// (above a byte's 255) throws to SetPDChanges with no audit events. The device is opened
		/// only when the new address differs; otherwise only the start and finish events are
		/// posted.
		/// </summary>
		private void SetPDAddress()
		{
			byte newAddress = 0;
            byte oldAddress = 0;
			int waitInterval= (int)nUDInterval.Value;

            Fdt.Xml.DTMAuditTrailSchema.FDT audit = GetAudit();

			try
			{
				newAddress = System.Convert.ToByte( txAddress.Text );					
			}
			catch( Exception )
			{
				throw new Exception( String.Format("{0} is not valid value for PD address!",txAddress.Text));
			}

			
			uint pdDesc = 0;
			int nifError=0;
			try
			{
                try
                {
                    ((Jigfdt.Fdt100.IDtmAuditTrailEvents)TypeManager.FdtContainer).OnStartTransaction(TypeManager.SystemTag);
                }
                catch (Exception e)
                {
                    string message = e.Message;
                }

                PostFunctionEvent(audit, string.Format("SetPDAddress ..."));

				if( newAddress != m_PD.Address )
				{
                    
					pdDesc = OpenPD();	
                    // Taken after a successful open, for the "from" value of the audit variable
                    // event.
                    oldAddress = m_PD.Address;

					System.Diagnostics.Trace.WriteLine( "[Wait]Set the PD Address ...", m_TraceCategory );	
                    PostFunctionEvent(audit, string.Format("nifSetAddress ..."));

					nifError = boardManager.nifSetAddress( pdDesc, (ushort)newAddress);	

					if( nifError!=0 )
					{
						System.Diagnostics.Trace.WriteLine( "[FAILED]FAILED", m_TraceCategory );
                        PostFunctionEvent(audit, string.Format("nifSetAddress ... FAILED with nifError={0}", nifError));

						throw new Exception( String.Format("Can not set the PD Address!\n NI call returns with error code:{0}", nifError)); 
					}


					System.Diagnostics.Trace.WriteLine( "[SUCCESS]SUCCESS", m_TraceCategory );				
					System.Diagnostics.Trace.WriteLine( String.Format("[Wait]Wait {0} to connect...", PD.PDTag ), m_TraceCategory );
					// The variable and success audit events are only posted after this wait
					// returns.
					PD.WaitToComeOnline( 30000 );

                     PostVariableEvent(audit, "DeviceAddress", newAddress.ToString(), oldAddress.ToString());
                    PostFunctionEvent(audit, string.Format("nifSetAddress ... SUCCESS"));

				}
			}
			catch( Exception e )
			{
				System.Diagnostics.Trace.WriteLine( "[FAILED]" + e.Message, m_TraceCategory );
			}
			finally
			{
				if( pdDesc!=0 )
				{
					
					// close connection
					ClosePD( pdDesc );
					
					System.Diagnostics.Trace.WriteLine( string.Format("[Wait]Wait {0}s ...", waitInterval), m_TraceCategory );	
					if( waitInterval > 0 )
					{
						System.Threading.Thread.Sleep( waitInterval* 1000 );
					}
				}
				
				System.Diagnostics.Trace.WriteLine( string.Format("[SUCCESS]Finished"), m_TraceCategory );	
                PostFunctionEvent(audit, string.Format("SetPDAddress ... FINISHED"));
                try
                {
                    ((Jigfdt.Fdt100.IDtmAuditTrailEvents)TypeManager.FdtContainer).OnEndTransaction(TypeManager.SystemTag);
                }
                catch (Exception e)
                {
                    string message = e.Message;
                }
 			}
		}

		/// <summary>
		/// Opens the device named by DeviceID on the parent interface's communication link. A
		/// nonzero NI result throws; otherwise the descriptor is returned, and callers treat 0 as
		/// not opened.
		/// </summary>
		private uint OpenPD()
		{
			int nifError=0;
			uint descriptor =0;
			uint commID;
			commID = ((InterfaceDevice)m_PD.Parent).CommunicationLinkId;
			System.Diagnostics.Trace.WriteLine( "[Wait]Open the PD ...", m_TraceCategory );	

			nifError = boardManager.nifOpenPhysicalDevice(commID,1,m_PD.DeviceID , out descriptor );

			if( nifError != 0 )
			{
				System.Diagnostics.Trace.WriteLine( "[FAILED]FAILED", m_TraceCategory );
                throw new Exception(string.Format("Can not open device!\n NI call returns with error code:{0}", nifError)); 
             	
			}

			System.Diagnostics.Trace.WriteLine( "[SUCCESS]SUCCESS", m_TraceCategory );				
			return descriptor;

		}

		/// <summary>
		/// Does nothing for a descriptor of 0. A nonzero NI result throws, which reaches the
		/// caller's finally block.
		/// </summary>
		private void ClosePD( uint pdDesc )
		{
			if( pdDesc !=0 )
			{
				int nifError=0;
				System.Diagnostics.Trace.WriteLine( "[Wait]Close the PD ...", m_TraceCategory );	

				nifError = boardManager.nifClose( pdDesc );

				if( nifError != 0 )
				{
                    System.Diagnostics.Trace.WriteLine("[FAILED]FAILED", m_TraceCategory);
                    throw new Exception(string.Format("Can not open device!\n NI call returns with error code:{0}", nifError)); 			

				}

				System.Diagnostics.Trace.WriteLine( "[SUCCESS]SUCCESS", m_TraceCategory );

			}
		}


		/// <summary>
		/// Each click creates a new one-task pool and a task bound to SetPDChanges. Set stays
		/// disabled until task_TaskFinished re-enables it.
		/// </summary>
		private void btnSet_Click(object sender, System.EventArgs e)
		{
			if (m_PD == null)
			{
				MessageBox.Show( "PD is undefined!" );
				return;
			}
			
			Cursor.Current = Cursors.WaitCursor;
			CommonServices.TaskPool pool = new CommonServices.TaskPool( 1, true );
			m_Task = new CommonServices.Task( Guid.NewGuid().ToString(), new CommonServices.TaskProcedure( this.SetPDChanges ) , null, true, this );

			// The timeout box's minimum and default are -1, which leaves the task's own timeout
			// unchanged. Any other value is whole seconds, for example 60 becomes 60000 ms.
			if( nUDTimeOut.Value > -1 )
				m_Task.TaskTimeOut= (int)nUDTimeOut.Value * 1000;

			m_Task.TaskFinished += new CommonServices.TaskEventHandler(task_TaskFinished);
			btnSet.Enabled= false;
			pool.AddTask( m_Task );
			Cursor.Current = Cursors.Default;

		}

		private void frmPDSetAddressTag_Load(object sender, System.EventArgs e)
		{
			LoadData();
		}

		/// <summary>
		/// Only rbtnSetPDTag is wired to this handler, so it also drives radioButton2 and makes
		/// exactly one text box editable.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			txPDTag.Enabled = rbtnSetPDTag.Checked;
			radioButton2.Checked = !rbtnSetPDTag.Checked;
			txAddress.Enabled = radioButton2.Checked ;
		}

		/// <summary>
		/// Closing is cancelled while a change task is pending. Otherwise the trace listener is
		/// unregistered and closed, so later trace output no longer reaches this form.
		/// </summary>
		private void frmPDSetAddressTag_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if( m_Task!=null )
			{
				MessageBox.Show("Can not close this window until changing finish!", "PD Changing ...", MessageBoxButtons.OK, MessageBoxIcon.Warning );
				e.Cancel= true;
				return;
			}
			
			System.Diagnostics.Trace.Listeners.Remove(m_Tracer);
			m_Tracer.Close();
                    
			if( m_Task !=null )
				m_Task.TaskFinished -= new CommonServices.TaskEventHandler(task_TaskFinished);

                    
		}

		/// <summary>
		/// Clearing m_Task is what allows the form to close and another change to start.
		/// </summary>
		private void task_TaskFinished( CommonServices.ITask task )
		{
			m_Task= null;
			btnSet.Enabled= true;
		}
	}
}
