/*
 * Shows a topmost, centred window whose bar and percentage label advance on a timer while a report
 * is generated. On load, a background thread posts one step every 50 ms to the UI thread through
 * the context captured in the constructor, so the form must be built on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace NextGenReportLibrary
{
    public class ProgressbarForm : Form
    {
        private readonly SynchronizationContext m_SyncContext;
        private IContainer components;
        private ProgressBar progressBar1;
        private Label labelControl2;
        private Label label1;
        private Label label2;

        public ProgressbarForm()
        {
            InitializeComponent();
            // Captured here so ThreadFun can send updates back to the thread that created the
            // controls.
            m_SyncContext = SynchronizationContext.Current;
            labelControl2.Text =
                ReportClass.TranslateString("RPT_VALUE_GENERATING_REPORT_PLEASE_WAIT");
            Text = ReportClass.TranslateString("LABEL_REPORT");
            progressBar1.Step = 1;
        }

        public ProgressbarForm(int vMax) : this()
        {
            progressBar1.Maximum = vMax;
        }

        public void Increase(object nValue)
        {
            int i = (int) nValue;
            progressBar1.PerformStep();
            // Once Value reaches Maximum, the label keeps its last number; with the default
            // Maximum of 100 and 99 posts from the Load handler, it ends at 99.
            if (progressBar1.Value < progressBar1.Maximum)
            {
                label1.Text = progressBar1.Value.ToString();
            }

            Update();
        }

        private void ThreadFun(object number)
        {
            for (int i = 0; i < (int) number; i++)
            {
                m_SyncContext.Post(Increase, i);
                Thread.Sleep(50);
            }
        }

        private void ProgressbarForm_Load(object sender, EventArgs e)
        {
            int vMax = 99;
            // Background, so an unfinished loop does not keep the process alive after the form
            // closes.
            Thread thread = new Thread(ThreadFun) {IsBackground = true};
            thread.Start(vMax);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            progressBar1 = new ProgressBar();
            labelControl2 = new Label();
            label1 = new Label();
            label2 = new Label();
            SuspendLayout();
            progressBar1.Location = new Point(45, 67);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(422, 23);
            progressBar1.TabIndex = 0;
            labelControl2.AutoSize = true;
            labelControl2.Location = new Point(45, 31);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new Size(157, 13);
            labelControl2.TabIndex = 1;
            labelControl2.Text = "Generating report, please wait...";
            label1.AutoSize = true;
            label1.Location = new Point(208, 31);
            label1.Name = "label1";
            label1.Size = new Size(13, 13);
            label1.TabIndex = 2;
            label1.Text = "0";
            label2.AutoSize = true;
            label2.Location = new Point(235, 31);
            label2.Name = "label2";
            label2.Size = new Size(15, 13);
            label2.TabIndex = 3;
            label2.Text = "%";
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(503, 112);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(labelControl2);
            Controls.Add(progressBar1);
            Name = "ProgressbarForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Report";
            TopMost = true;
            Load += ProgressbarForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
