// Stand-in for GaltaVia.FrameWidgets.ProgressForm of the frame shell.
using System;
using System.Windows.Forms;
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameWidgets
{
    /// <summary>The shell's modal progress window. A worker may ask it to close before it is shown
    /// (or before its window exists): it then closes as soon as it is shown.</summary>
    public class ProgressForm : Form, IProgressForm
    {
        private readonly Label _messageLabel = new Label { Dock = DockStyle.Top };
        private readonly ProgressBar _progressBar = new ProgressBar { Dock = DockStyle.Bottom };
        private readonly object _closeLock = new object();
        private bool _closeRequested;

        public ProgressForm()
        {
            Controls.Add(_messageLabel);
            Controls.Add(_progressBar);
            StartPosition = FormStartPosition.CenterScreen;
        }

        public bool Cancelable
        {
            get { return ControlBox; }
            set { ControlBox = value; }
        }

        public void SetTitle(string title)
        {
            Text = title;
        }

        public void StartForm()
        {
            ShowDialog();
            lock (_closeLock)
            {
                _closeRequested = false;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            lock (_closeLock)
            {
                if (_closeRequested)
                {
                    Close();
                }
            }
        }

        public void UpdateMessage(string message, int progress)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => UpdateMessage(message, progress)));
                return;
            }
            _messageLabel.Text = message;
            _progressBar.Value = Math.Max(0, Math.Min(100, progress));
        }

        public void CloseForm()
        {
            lock (_closeLock)
            {
                _closeRequested = true;
                if (IsHandleCreated)
                {
                    BeginInvoke(new Action(Close));
                }
            }
        }
    }
}
