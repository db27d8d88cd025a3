namespace CommonServices.Enterprise.Data
{
	using System.ComponentModel;

	/// <summary>
	/// Component base of the data components; remembers that it was disposed.
	/// </summary>
	public class DataBasicComponent : Component
	{
		private bool m_IsDisposed;

		[Browsable(false)]
		public bool IsDisposed
		{
			get { return m_IsDisposed; }
		}

		protected override void Dispose(bool disposing)
		{
			m_IsDisposed = true;
			base.Dispose(disposing);
		}
	}
}
