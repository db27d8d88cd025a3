// Stand-in for GaltaVia.FrameWidgets.ProgressForm of the frame shell.
using System;
using System.Windows.Forms;
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameWidgets
{
    /// <summary>The shell's modal progress window.</summary>
    public class ProgressForm : Form, IProgressForm
    {
        private readonly Label _messageLabel = new Label { Dock = DockStyle.Top };
        private readonly ProgressBar _progressBar = new ProgressBar { Dock = DockStyle.Bottom };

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
            if (InvokeRequired)
            {
                BeginInvoke(new Action(CloseForm));
                return;
            }
            Close();
        }
    }
}
