/*
 * Represents a license whose key is the licensed type's GUID as a string. Dispose only marks the
 * object as disposed, after which LicenseKey throws ObjectDisposedException. The finalizer and
 * Dispose() both route through Dispose(bool).
 */
using System;
using System.ComponentModel;

namespace CommonServices.License
{
	public class DesignLicense : System.ComponentModel.License
	{
		private Type m_LicensedType;
		private bool m_bDisposed;

		public DesignLicense(Type type)
		{
			// Store away the Type of the lisenced Type
			if (type == null)
			{
				// Throw an exception of type ArgumentNullException.
				throw new ArgumentNullException("type");
			}
		
			m_LicensedType = type;
			
		}

		public override string LicenseKey
		{
			get 
			{
				if ( IsDisposed )
				{
					throw new ObjectDisposedException( this.GetType().Name );
				}
				return m_LicensedType.GUID.ToString();
			}
		}

		public bool IsDisposed
		{
			get { return m_bDisposed; }
		}

		public override void Dispose()
		{
			lock ( this )
			{
				this.Dispose(true);
				// After disposal the finalizer has nothing left to do, so it is skipped.
				GC.SuppressFinalize( this );
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			if ( !m_bDisposed )
			{
				m_bDisposed = true;
			}
		}

		~DesignLicense()
		{
			Dispose( false );
		}
	}
}
