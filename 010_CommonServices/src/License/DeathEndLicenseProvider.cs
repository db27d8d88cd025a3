using System;
using System.ComponentModel;
using Microsoft.Win32;

namespace CommonServices.License
{
	#region [ DeathEndLicenceProvider ]
	/// <summary>
	/// Grants a licence only while the type's EndDateLicenseAttribute date has not passed, and
	/// refuses any licence once the clock is found earlier than the last stamp written.
	/// </summary>
	public class DeathEndLicenseProvider : LicenseProvider
    {
		/// <summary>
		/// Registry key name under HKEY_CLASSES_ROOT, and the value name that holds the last stamp
		/// as DateTime ticks.
		/// </summary>
		private const string ADO_LICENSE_KEY = "{0A677FA8-D1E5-4faf-A58C-7D133523ACB3}";
		private const string ADO_LICENSE_LICENSE = "{7FDB20EC-924C-4ab9-8948-6402568A90F1}";

		public DeathEndLicenseProvider()
        {
		}
		
		#region [ LicenseProvider mrthods ]
		
		public override System.ComponentModel.License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            
			if (context == null)
            {
                throw new ArgumentNullException("context");
            }
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }
            if (instance == null)
            {
                throw new ArgumentNullException("instance");
            }
            
			System.ComponentModel.License license = null;
			
			try
            {
                // Taken once, so the stamp written below is the same instant whichever branch
                // runs.
                DateTime val = DateTime.Now; 
				
				// check the registry's date, ensure is not set
                // e fore the licnece was start editing
                // (ensure the date and time has not been psoed back)			
                RegistryKey d1 = Microsoft.Win32.Registry.ClassesRoot;
                RegistryKey key = d1.OpenSubKey(ADO_LICENSE_KEY, false);
				if (key == null)
				{
					key = d1.CreateSubKey(ADO_LICENSE_KEY);
					key.SetValue(ADO_LICENSE_LICENSE, val.Ticks);
				}
				else
				{
					// If the clock moved back after the last check, the stored ticks exceed the
					// current ones. For example, a stamp of 10:00 read at 09:00 refuses the
					// licence.
					long prevAddLicDate = Convert.ToInt64(key.GetValue(ADO_LICENSE_LICENSE));
					if (prevAddLicDate > DateTime.Now.Ticks)	// seems like ADO has been compiled whioth a tampered with day and time
					{
						// Returning from inside the try still runs the finally block, so with
						// allowExceptions this becomes a LicenseException rather than null.
						return null; 				// no license, tampering with the system time and day is a direct offense to us
					}
					else						// ohk things looks normal. 
					{
						// reset the exisitng key. 
						d1.DeleteSubKey(ADO_LICENSE_KEY,false);
						// Every granted or refused check past this point rewrites the stamp, so it
						// tracks the latest time seen rather than the first.
						key = d1.CreateSubKey(ADO_LICENSE_KEY);
						key.SetValue(ADO_LICENSE_LICENSE,val.Ticks);
					}
				}
				
				if (context.UsageMode == LicenseUsageMode.Runtime)
                {
				// tamper-resistent license key is in order. lets see if the edit mode is one or 
				// runtime mode. check if the user has the license under EndDateLicence attribute
                    object[] attributes = type.GetCustomAttributes(typeof(EndDateLicenseAttribute), false);
                    if ((attributes != null) && (attributes.Length > 0))
                    {                    
						// The end date is inclusive: a check at exactly EndDate still succeeds.
						if (((EndDateLicenseAttribute)attributes[0]).EndDate >= DateTime.Now)
						{
							license = new RuntimeLicense(type);
                        }
                    }
                }
				else
                {
                    object[] attributes = type.GetCustomAttributes(typeof(EndDateLicenseAttribute), false);
                    if ((attributes != null) && (attributes.Length > 0))
                    {
						if (((EndDateLicenseAttribute)attributes[0]).EndDate >= DateTime.Now)
						{
                        	license = new DesignLicense(type);
						}
                    }
                }
            }
			catch (Exception)
            {
            }			
            finally
            {
                if ((license == null) && allowExceptions)
                {
                        throw new LicenseException(type, instance, "You need to obtain new license to use this software!");
                }
            }
            return license;
        }
        #endregion [ Licence provider mrthods] 
    }
	#endregion [ DeathEndLicenceProvider ]
}
