/*
 * Reads a named public property from any object by reflection and formats float values with
 * Credential.MyNumberFormatInfo. A missing property or a null value gives Credential.STRING_NULL.
 * The factor overload multiplies before formatting, so 0.25 with factor 100 formats as 25.
 */
using System.Reflection;
using hv;

namespace DataAnalysisModule
{
    public static class ReflectUtil
    {
        public static T GetProperty<T>(object obj, string propertyName)
        {
            PropertyInfo pi = obj.GetType().GetProperty(propertyName);
            // A missing property gives default(T). A value that does not cast to T throws
            // InvalidCastException, and a null obj throws on GetType.
            if (pi == null)
            {
                return default(T);
            }

            return (T)pi.GetValue(obj, null);
        }

        public static string GetFloatObjectProperty(object obj, string propertyName)
        {
            object pv = GetProperty<object>(obj, propertyName);
            if (pv == null)
            {
                return Credential.STRING_NULL;
            }

            // A float? that holds a value boxes as a plain float, so every float value matches
            // this test.
            if (pv is float?)
            {
                float? vv = (float?)pv;
                if (vv.HasValue)
                {
                    return vv.Value.ToString(Credential.MyNumberFormatInfo);
                }
                else
                {
                    return Credential.STRING_NULL;
                }
            }

            return ((float)pv).ToString(Credential.MyNumberFormatInfo);
        }

        public static string GetFloatObjectProperty(object obj, string propertyName, float factor)
        {
            object pv = GetProperty<object>(obj, propertyName);
            if (pv == null)
            {
                return Credential.STRING_NULL;
            }

            if (pv is float?)
            {
                float? vv = (float?)pv;
                if (vv.HasValue)
                {
                    return (vv.Value * factor).ToString(Credential.MyNumberFormatInfo);
                }
                else
                {
                    return Credential.STRING_NULL;
                }
            }

            return ((float)pv * factor).ToString(Credential.MyNumberFormatInfo);
        }
    }
}
