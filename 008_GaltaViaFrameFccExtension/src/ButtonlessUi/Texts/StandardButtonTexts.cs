namespace GaltaVia.FrameFccExtension.ButtonlessUi.Texts
{
	/// <summary>
	/// The captions of the action area's standard buttons.
	/// </summary>
	public static class StandardButtonTexts
	{
		public static string Ok
		{
			get { return "OK"; }
		}

		public static string Cancel
		{
			get { return "Cancel"; }
		}

		public static string Apply
		{
			get { return "Apply"; }
		}

		public static string Close
		{
			get { return "Close"; }
		}
	}
}
