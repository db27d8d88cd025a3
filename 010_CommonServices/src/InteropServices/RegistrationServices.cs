/*
 * Registers and unregisters COM component categories and the Control marker for a .NET type,
 * driven by its attributes. Both static methods first read the type's single GuidAttribute as the
 * CLSID, then walk the COMInteropAttribute attributes declared on the type itself. Required and
 * implemented categories go through ICatRegister on a COMCategoriesManager that is created only
 * when first needed. A COMControlAttribute adds or deletes a Control subkey under CLSID\{clsid} in
 * HKEY_CLASSES_ROOT. The unregister method mirrors the register method step for step.
 */
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.InteropServices; 
using System.Runtime.Serialization.Formatters;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.InteropServices;
using Microsoft.Win32;

namespace CommonServices.InteropServices
{
	/// <summary>Summary description for RegistrationServices.</summary>
	abstract public class RegistrationServices
	{
		#region Protected Constructors
		/// <summary>Summary description for RegistrationServices.</summary>
		protected RegistrationServices ()
		{ }
		#endregion

		#region Operations
		/// <summary>Registers categories for a specific type.</summary>
		/// <param name="registerType">The type for which to register categories.</param>
		public static void RegisterTypeCategories(Type registerType)
		{
			if(registerType == null)
			{
				throw new ArgumentNullException("registerType");
			}

			// Exactly one GuidAttribute must be found; zero or several stop the call with an
			// exception before any category or registry change.
			object[] attributes = registerType.GetCustomAttributes(
				typeof(GuidAttribute), true);
			if(attributes.Length == 0)
			{
				throw new Exception("The type '" + registerType.FullName +
					"' does not have Guid attribute");
			}
			else if(attributes.Length > 1)
			{
				throw new Exception("The type '" + registerType.FullName +
					"' has multiple Guid attributes");
			}
			// The Guid constructor throws FormatException if the attribute's string is not a valid
			// GUID.
			Guid cls = new Guid(((GuidAttribute)attributes[0]).Value);

			// Stays null for a type with only COMControlAttribute or no category attributes, so
			// the category manager is never built in that case.
			ICatRegister catReg = null;

			// inherit is false here, so only attributes declared directly on this type are
			// handled; subclasses of COMInteropAttribute that match none of the branches below are
			// skipped.
			foreach(Attribute attr in registerType.GetCustomAttributes(typeof(COMInteropAttribute), 
				false))
			{
				if(attr is RequireCOMCategoryAttribute)
				{
					if(catReg == null)
					{
						catReg = new COMCategoriesManager();
					}

					// Each category attribute is registered on its own: a count of 1 and a
					// one-element array holding its CategoryGuid, with cls passed by ref.
					catReg.RegisterClassReqCategories(ref cls, 1, new Guid[]{new 
																				Guid(((RequireCOMCategoryAttribute)attr).CategoryGuid) });
				}
				else if(attr is ImplementCOMCategoryAttribute)
				{
					if(catReg == null)
					{
						catReg = new COMCategoriesManager();
					}

					catReg.RegisterClassImplCategories(ref cls, 1, new Guid[]{new 
																				 Guid(((ImplementCOMCategoryAttribute)attr).CategoryGuid) });
				}
				else if(attr is COMControlAttribute)
				{
					// Guid.ToString() yields the hyphenated form without braces, so the braces are
					// added to build the CLSID\{...} key path under HKEY_CLASSES_ROOT.
					StringBuilder keyBuilder = 
						new StringBuilder(@"CLSID\{" + cls.ToString() + @"}");
					RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyBuilder.ToString(), true);
					// If the CLSID key does not exist, nothing is written and no error is raised.
					if(key != null)
					{
						RegistryKey ctrlKey = key.CreateSubKey("Control");
						ctrlKey.Close();
						key.Close();
					}
				}
			}
		}

		/// <summary>Unregisters categories for a specific type.</summary>
		/// <param name="registerType">The type for which to unregister categories.</param>
		public static void UnregisterTypeCategories(Type registerType)
		{
			if(registerType == null)
			{
				throw new ArgumentNullException("registerType");
			}

			object[] attributes = registerType.GetCustomAttributes(
				typeof(GuidAttribute), true);
			if(attributes.Length == 0)
			{
				throw new Exception("The type '" + registerType.FullName +
					"' does not have Guid attribute");
			}
			else if(attributes.Length > 1)
			{
				throw new Exception("The type '" + registerType.FullName +
					"' has multiple Guid attributes");
			}
			Guid cls = new Guid(((GuidAttribute)attributes[0]).Value);

			ICatRegister catReg = null;

			foreach(Attribute attr in registerType.GetCustomAttributes(typeof(COMInteropAttribute), 
				false))
			{
				if(attr is RequireCOMCategoryAttribute)
				{
					if(catReg == null)
					{
						catReg = new COMCategoriesManager();
					}

					catReg.UnRegisterClassReqCategories(ref cls, 1, new Guid[]{new 
																				  Guid(((RequireCOMCategoryAttribute)attr).CategoryGuid) });
				}
				else if(attr is ImplementCOMCategoryAttribute)
				{
					if(catReg == null)
					{
						catReg = new COMCategoriesManager();
					}

					catReg.UnRegisterClassImplCategories(ref cls, 1, new Guid[]{new 
																				   Guid(((ImplementCOMCategoryAttribute)attr).CategoryGuid) });
				}
				else if(attr is COMControlAttribute)
				{
					StringBuilder keyBuilder = 
						new StringBuilder(@"CLSID\{" + cls.ToString() + @"}");
					RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyBuilder.ToString(), true);
					if(key != null)
					{
						// Passing false means a missing Control subkey raises no exception, so
						// unregistering more than once does not fail here.
						key.DeleteSubKey("Control", false);
						key.Close();
					}
				}
			}
		}
		#endregion
	}
}
