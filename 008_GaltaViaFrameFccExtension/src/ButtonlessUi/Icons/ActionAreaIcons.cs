using System.Drawing;

namespace GaltaVia.FrameFccExtension.ButtonlessUi.Icons
{
	/// <summary>
	/// The icons of the action area's buttons (blank placeholders).
	/// </summary>
	public static class ActionAreaIcons
	{
		public static Image Help
		{
			get { return new Bitmap(16, 16); }
		}
	}
}
