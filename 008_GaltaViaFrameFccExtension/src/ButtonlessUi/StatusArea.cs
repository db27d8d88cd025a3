using System.Windows.Forms;

namespace GaltaVia.FrameFccExtension.ButtonlessUi
{
	/// <summary>
	/// The strip below a DTM user interface that shows the status its DTM reports.
	/// </summary>
	public class StatusArea : UserControl
	{
		private readonly Label _statusLabel;

		public StatusArea()
		{
			_statusLabel = new Label();
			_statusLabel.Dock = DockStyle.Fill;
			_statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Controls.Add(_statusLabel);
		}

		public void Initialize(object uiStatus)
		{
			if (InvokeRequired)
			{
				Invoke(new System.Action(() => Initialize(uiStatus)));
				return;
			}
			_statusLabel.Text = uiStatus == null ? string.Empty : uiStatus.ToString();
		}
	}
}
