/*
 * Shows an emergency case as a caption, a message and a list of clickable choices, and resolves it
 * by the user's click or by a countdown that takes the default choice. Setting EmergencyCase
 * builds the choice controls and may resize the hosting form. A one-second timer, started when the
 * auto-answer box is checked on load, counts m_AutoTimeout down. Both paths end in
 * ctrl_ChoiceClick, which either closes the parent form with OK or raises ChoiceSelected.
 */
namespace CommonServices.Emergency.Windows.Forms
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
    using System.Timers;

	public class ctrlEmergencyControl : System.Windows.Forms.UserControl, IEmergencyUserControl, IContainerControl
	{
		const int c_AutoAnswerTimeOut = 15;
		#region ADD_STX_WINDOW
		/// <summary>
		/// Seconds left before the default choice is taken; set to 15 in the constructor and not
		/// reset when the box is unchecked and checked again.
		/// </summary>
		private int m_AutoTimeout;
		private System.Windows.Forms.CheckBox chbAuto;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lbTimeOut;
		private System.Windows.Forms.Label lbCaption;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelChoices;
		private System.Timers.Timer timer1;
		private System.Windows.Forms.RichTextBox rtxUserMessage;
		private System.ComponentModel.Container components = null;

		public ctrlEmergencyControl()
		{
			InitializeComponent();
			m_AutoTimeout = c_AutoAnswerTimeOut;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer
		private void InitializeComponent()
		{
			this.chbAuto = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.lbTimeOut = new System.Windows.Forms.Label();
			this.lbCaption = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelChoices = new System.Windows.Forms.Panel();
			this.timer1 = new System.Timers.Timer();
			this.rtxUserMessage = new System.Windows.Forms.RichTextBox();
			((System.ComponentModel.ISupportInitialize) (this.timer1)).BeginInit();
			this.SuspendLayout();
			// 
			// chbAuto
			// 
			this.chbAuto.Location = new System.Drawing.Point(28, 84);
			this.chbAuto.Name = "chbAuto";
			this.chbAuto.Size = new System.Drawing.Size(144, 16);
			this.chbAuto.TabIndex = c_AutoAnswerTimeOut;
			this.chbAuto.Text = "Automatic answer after:";
			this.chbAuto.CheckedChanged += new System.EventHandler(this.chbAuto_CheckedChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(216, 84);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 16);
			this.label4.TabIndex = 14;
			this.label4.Text = "seconds";
			// 
			// lbTimeOut
			// 
			this.lbTimeOut.Location = new System.Drawing.Point(176, 84);
			this.lbTimeOut.Name = "lbTimeOut";
			this.lbTimeOut.Size = new System.Drawing.Size(36, 16);
			this.lbTimeOut.TabIndex = 13;
			// 
			// lbCaption
			// 
			this.lbCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lbCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lbCaption.Location = new System.Drawing.Point(52, 4);
			this.lbCaption.Name = "lbCaption";
			this.lbCaption.Size = new System.Drawing.Size(212, 28);
			this.lbCaption.TabIndex = 12;
			this.lbCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(4, 4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(40, 40);
			this.pictureBox1.TabIndex = 11;
			this.pictureBox1.TabStop = false;
			// 
			// panelChoices
			// 
			this.panelChoices.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.panelChoices.AutoScroll = true;
			this.panelChoices.Location = new System.Drawing.Point(20, 112);
			this.panelChoices.Name = "panelChoices";
			this.panelChoices.Size = new System.Drawing.Size(244, 152);
			this.panelChoices.TabIndex = 16;
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.SynchronizingObject = this;
			this.timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.timer1_Elapsed);
			// 
			// rtxUserMessage
			// 
			this.rtxUserMessage.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.rtxUserMessage.BackColor = System.Drawing.SystemColors.Control;
			this.rtxUserMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtxUserMessage.Location = new System.Drawing.Point(52, 36);
			this.rtxUserMessage.Name = "rtxUserMessage";
			this.rtxUserMessage.ReadOnly = true;
			this.rtxUserMessage.Size = new System.Drawing.Size(212, 40);
			this.rtxUserMessage.TabIndex = 17;
			this.rtxUserMessage.Text = "";
			// 
			// ctrlEmergencyControl
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.rtxUserMessage);
			this.Controls.Add(this.panelChoices);
			this.Controls.Add(this.chbAuto);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lbTimeOut);
			this.Controls.Add(this.lbCaption);
			this.Controls.Add(this.pictureBox1);
			this.Name = "ctrlEmergencyControl";
			this.Size = new System.Drawing.Size(288, 284);
			this.Load += new System.EventHandler(this.ctrlEmergencyControl_Load);
			((System.ComponentModel.ISupportInitialize) (this.timer1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		IEmergencyCase m_EmergencyCase;	
		IEmergencyChoice m_SelectedChoice;

		#region IEmergencyUserControl Members
		public IEmergencyCase EmergencyCase
		{
			get
			{
				return m_EmergencyCase;
			}
			set
			{
				m_EmergencyCase = value;
				LoadChoices();
			}
		}

		public string UserMessage
		{
			get
			{
				return rtxUserMessage.Text;
			}
			set
			{
				rtxUserMessage.Text = value;
			}
		}

		public object UserData
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public IEmergencyChoice SelectedChoice
		{
			get
			{
				return m_SelectedChoice;
			}
		}

		public event EventHandler ChoiceSelected;

		#endregion	
		
		private void LoadChoices()
		{
			if(m_EmergencyCase==null)
				return;

			lbCaption.Text = m_EmergencyCase.Caption;

			int iSum = 0;
			int iFirstFivePosition = 5;
			foreach(IEmergencyChoice choice in m_EmergencyCase.Choices)
			{
				ctrlEmergencyChoice ctrl = new ctrlEmergencyChoice();
				ctrl.EmergencyChoice = choice;
				ctrl.Dock = DockStyle.Top;
				panelChoices.Controls.Add(ctrl);
				// Only the first five choices add to the height sum, so longer lists scroll inside
				// panelChoices; for example, 30-pixel choices give 5 × 38 = 190 however many
				// follow.
				if(iFirstFivePosition-- > 0)
				{
					iSum+= ctrl.Height+8;
				}
				ctrl.ChoiceClick +=new EventHandler(ctrl_ChoiceClick);
			}
			if(this.ParentForm != null)
			{
				// The gap below the panel is used as a positive number, so the client height
				// becomes panel top + height sum + gap.
				int TailLength = panelChoices.Parent.Height-panelChoices.Bottom;
				if(TailLength < 0)
				{
					TailLength*=-1;
				}
				this.ParentForm.ClientSize= new Size(this.ParentForm.ClientSize.Width,panelChoices.Top+iSum+TailLength);
			}
		}

		private void ctrlEmergencyControl_Load(object sender, EventArgs e)
		{
			if(!DesignMode)
			{
				this.chbAuto.Checked = true;
			}
		}

		private void timer1_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Decrements before testing, so from 15 the label shows 14 down to 0 and the sixteenth
			// tick selects with a null sender.
			if((m_AutoTimeout=m_AutoTimeout-1)<0)
			{
				timer1.Stop();
				ctrl_ChoiceClick(null,new EventArgs());
				return;
			}
			lbTimeOut.Text=m_AutoTimeout.ToString();
		}

		private void chbAuto_CheckedChanged(object sender, EventArgs e)
		{
			if(this.chbAuto.Checked)
			{
				timer1.Start();
				return;
			}
			timer1.Stop();

		}

		private void ctrl_ChoiceClick(object sender, EventArgs e)
		{
            // A null sender, as from the timer, keeps any earlier selection and otherwise falls
            // back to the case's DefaultChoice.
            if (sender is ctrlEmergencyChoice)
            {
                m_SelectedChoice = ((ctrlEmergencyChoice)sender).EmergencyChoice;
            }
			if(m_SelectedChoice==null)
			{
				m_SelectedChoice = m_EmergencyCase.DefaultChoice;
			}
			// When hosted in a form, closing it with OK ends the flow here and ChoiceSelected is
			// not raised.
			if(this.ParentForm != null)
			{
				this.ParentForm.DialogResult = DialogResult.OK;
				this.ParentForm.Close();
				return;
			}
			if(ChoiceSelected != null)
			{
				ChoiceSelected(this,e);
			}
		}
	}
}
