using System.Linq;
using System.Reflection;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
	public static class ReflectUtil
	{
		/// <summary>
		/// Gets the property value from the specified object using the property name provided.
		/// </summary>
		/// <typeparam name="T">Return type of property</typeparam>
		/// <param name="obj">Instance of the object for which to invoke the property</param> 
		/// <param name="propertyName">Property Name whose value is to get</param>
		public static T GetProperty<T>(object obj, string propertyName)
		{
			// The lookup finds public instance properties only, by exact case-sensitive name; a
			// missing property yields default(T) rather than an exception.
			PropertyInfo propInfo = obj.GetType().GetProperty(propertyName);
			if (null == propInfo)
			{
				return default(T);
			}
			else
			{
				// The cast throws InvalidCastException when the stored value is not a T.
				return (T)propInfo.GetValue(obj, null);
			}
		}

		/// <summary>
		/// Formats a float or float? property for reports, returning "N/A" when the property is
		/// missing or holds null.
		/// </summary>
		public static string GetFloatObjectProperty(object obj, string propertyName)
		{
			object value = GetProperty<object>(obj, propertyName);
			if (value == null)
			{
				return "N/A";
			}
			else if (value is float?)
			{
				float? v = (float?)value;
				if (v.HasValue == false)
				{
					return "N/A";
				}

				return v.Value.ToString(AppContants.REPORT_FLOATDATA_FORMAT);
			}
			else
			{
				return ((float)value).ToString(AppContants.REPORT_FLOATDATA_FORMAT);
			}
		}
	}
}
