/*
 * Wraps an H1 request object and derives two values from it by reflection. The communication
 * reference comes from searching the object graph for a string property named
 * communicationReference. The request name is the name of the first readable public property whose
 * value is not null. Both are recomputed on every property read, so they follow later changes to
 * RequestData.
 */
namespace Fdt.Communication.H1
{
	using System;
	using System.Reflection;
	using Fdt.Communication;
	using Xml.FdtFFH1CommunicationSchema;
	using CommonServices.Xml;
    using CommonServices;


	/// <summary>
	/// This class contains the RequestData which is a communication datatype from H1 DD definition.
	/// </summary>
	public class H1Request : FdtRequest
	{
		/// <summary>
		/// Constructor of class 
		/// </summary>
		/// <param name="invokeId">
		/// RequestId of transaction.
		/// </param>
		/// <param name="request">
		/// Data of transaction.
		/// </param>
		public H1Request(string invokeId, object request)
			: base(invokeId, request)
		{
            
		}
		
		/// <summary>
		/// This returns the communication reference.
		/// </summary>
		public override string CommunicationSessionRef
		{
            get
            {
                // Recomputed by reflection on each read; nothing is cached.
                return GetCommunicationRef(RequestData);
            }
		}

		/// <summary>
		/// The name of the request.
		/// </summary>
		public override string RequestName
		{
            get
            {
                return GetRequestName();
            }
		}

        /// <summary>
        /// Depth-first search. If the type has a string communicationReference property, its value
        /// is returned as text. Otherwise each readable property value is searched in turn, and the
        /// first non-empty result stops the loop. Getter exceptions are swallowed. No match, a null
        /// reference value or a throwing getter all give an empty string. A null requestdata is not
        /// guarded and fails on GetType.
        /// </summary>
        protected static string GetCommunicationRef(object requestdata)
        {
            string result = string.Empty;

            // The property type must be exactly string; a communicationReference of another type
            // is not matched, and the search descends into property values instead.
            PropertyInfo info = requestdata.GetType().GetProperty("communicationReference", typeof(string));
            if (info == null)
            {
                PropertyInfo[] infoArray1 = requestdata.GetType().GetProperties();
                foreach (PropertyInfo info2 in infoArray1)
                {
                    if (info2.CanRead)
                    {
                        object value = null;
                        try
                        {
                            value = info2.GetValue(requestdata, null);
                        }
                        catch (Exception)
                        {
                        }
                        if (value != null)
                        {
                            result = GetCommunicationRef(value);
                        }
                    }
                    if (result.Length > 0)
                    {
                        break;
                    }
                }
            }
            else
            {
                try
                {
                    // A null value makes ToString throw, and the catch turns that into an empty
                    // result.
                    result = info.GetValue(requestdata, null).ToString();
                }
                catch (Exception)
                {
                }
            }
            return result;

        }


        /// <summary>
        /// Property names are never empty, so the first non-null readable property ends the loop.
        /// For example, an FDT whose only non-null property is ConnectRequest gives
        /// "ConnectRequest". With no such property, the result is an empty string. GetProperties
        /// does not guarantee an order, so the result is only certain when one candidate is
        /// non-null.
        /// </summary>
        protected virtual string GetRequestName()
        {
            string result = string.Empty;
            PropertyInfo[] infoArray1 = RequestData.GetType().GetProperties();
            foreach (PropertyInfo info in infoArray1)
            {
                if (info.CanRead)
                {
                    object value = null;
                    try
                    {
                        value = info.GetValue(RequestData, null);
                    }
                    catch (Exception)
                    {
                    }
                    if (value != null)
                    {
                        result = info.Name;
                    }
                }
                if (result.Length > 0)
                {
                    break;
                }
            }
            return result;

        }

	}
}
