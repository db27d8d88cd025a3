/*
 * Gathers a ResourceManager for a type and each base type that has resources, keyed by full type
 * name, and looks up strings under a set culture or the thread's culture.
 */
using System;
using System.Globalization;
using System.Resources;
using CommonServices.Resources;
using System.Threading;
namespace CommonServices.Resources
{
	/// <summary>
	/// Строковые ресурсы библиотеки.
	/// </summary>
	#region [ ResouceAssistant ]	
	public class ResouceAssistant
	{
		private NamedCollection           m_Resources;
		private CultureInfo				  m_CultureInfo;
		public ResouceAssistant(Type basetype)
		{
			m_Resources =  new NamedCollection();
			ResourceManager res = null;
			for (Type t  = basetype;
				 t != null;
				  t = t.BaseType)
			{
				try
				{
					res = new ResourceManager(t);
					// Probe lookup: a type without embedded resources throws here, so the catch
					// skips it and it is never added.
					string test = res.GetString("test");
					ResourceContext item = new ResourceContext();
					item.Resource = res;
					item.Type = t;
					m_Resources.Add(t.FullName,item);
				}
				catch (Exception e)
				{
					continue;
				}
			} 
		}
		public CultureInfo CultureInfo
		{
			get
			{
				// Without an explicit culture, each lookup follows the current thread's culture at
				// call time.
				if (m_CultureInfo == null)
					return Thread.CurrentThread.CurrentCulture;
				return m_CultureInfo;
			}
			set
			{
				m_CultureInfo = value;
			}
		}
		public string GetResourceString(string name)
		{
			string text = string.Empty;
			foreach(object o in m_Resources.Values)
			{
				ResourceManager r = ((ResourceContext)o).Resource;
				
				// Text is overwritten per manager: the first non-null hit wins; with no hit the
				// result is null, and with no managers it stays empty.
				text = r.GetString(name,CultureInfo);
				if (text != null)
				{
					break;
				}
			}
			return text;
		}
		public string GetResourceString(string name,out Type ownerType)
		{
			string text = string.Empty;
			ownerType = null;
			foreach(object o in m_Resources.Values)
			{
				ResourceManager r = ((ResourceContext)o).Resource;
				
				text = r.GetString(name,CultureInfo);
				if (text != null)
				{
					ownerType = ((ResourceContext)o).Type;
					break;
				}
			}
			return text;
		}
		public string GetResourceString(string resourceClassFullName, string name)
		{
			// Returns null when no manager was collected under that full type name.
			ResourceContext resContext = (ResourceContext)m_Resources[resourceClassFullName];
			ResourceManager res = null;
			if (resContext != null)
				res = resContext.Resource ;
			
			if (res == null)
				return null;
			
			return  res.GetString(name,CultureInfo);
		}
	}
	#endregion [ ResouceAssistant ]
}
