/*
 * Holds the FDT response object for an H1 transaction and, like H1Request, derives its
 * communication reference and name by reflection. When the response data is null at construction,
 * it is replaced by a fresh FDT with its namespace prefixes set. H1Channel.DoUserResponse calls
 * ResetResponseData to discard a partly built response before writing an error into it. The
 * response name decides whether H1Channel raises the connect, disconnect or transaction callback.
 * The file also defines a small holder that pairs a Type with a ResourceManager.
 */
namespace Fdt.Communication.H1
{
	using System;
	using System.Reflection;
	using Fdt.Xml.FdtFFH1CommunicationSchema;
	using Jigfdt.Fdt100;
	using CommonServices;
	using CommonServices.Xml;

	/// <summary>
	/// This class contains the ResponseData which is a communication datatype from H1 DD definition.
	/// </summary>
	public class H1Response : FdtResponse
	{
		
		/// <summary>
		/// Constructor of class 
		/// </summary>
		/// <param name="invokeId">
		/// RequestId of transaction.
		/// </param>
		/// <param name="responseData">
		/// Data of transaction.
		/// </param>
		public H1Response(string invokeId, object responseData)
			: base(invokeId, responseData)
		{
			//Validation of the passed object.
			if (responseData == null)
			{
				// Null input is replaced by an empty FDT, so callers such as DoConnectRequest can
				// cast ResponseData to FDT and fill it directly.
				ResetResponseData();
			}
			else if (!(responseData is FDT))
			{
				// Any non-null value must already be an FDT, so later casts to FDT hold for the
				// value passed here.
				throw new ArgumentException("Parameter is not of FdtFFH1CommunicationSchema.FDT type", "responseData");
			}
		}

		/// <summary>
		/// This returns the communication reference.
		/// </summary>
		public override string CommunicationSessionRef
		{
			get
			{
				return GetCommunicationRef(ResponseData);
			}
		}

		/// <summary>
		/// The name of the response.
		/// </summary>
		public override string ResponseName
		{
			get
			{
				return GetResponseName();
			}
		}


        /// <summary>
        /// Same graph search as the request side: first the string communicationReference property,
        /// then recursion through readable property values, with an empty string when nothing is
        /// found.
        /// </summary>
        protected static string GetCommunicationRef(object requestdata)
        {
            string result = string.Empty;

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
                    result = info.GetValue(requestdata, null).ToString();
                }
                catch (Exception)
                {
                }
            }
            return result;

        }

  
        /// <summary>
        /// Returns the name of the first non-null readable property. For example, after
        /// DoUserResponse resets the data and sets only CommunicationError, ConnectResponse is null
        /// and cannot be the name found. The error for a failed connect therefore reaches
        /// OnTransactionResponse, not OnConnectResponse.
        /// </summary>
        protected virtual string GetResponseName()
        {
            string result = string.Empty;
            PropertyInfo[] infoArray1 = ResponseData.GetType().GetProperties();
            foreach (PropertyInfo info in infoArray1)
            {
                if (info.CanRead)
                {
                    object value = null;
                    try
                    {
                        value = info.GetValue(ResponseData, null);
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

		/// <summary>
		/// Reset the responsedata
		/// </summary>
		public virtual void ResetResponseData()
		{
			// The new FDT replaces the previous object as a whole, so every field set earlier,
			// such as ConnectResponse, is dropped along with it.
			FDT schema = new FDT();
			m_ResponseData = schema;
			schema.AddNamespace("", "x-schema:FdtFFH1CommunicationSchema.xml");
			schema.AddNamespace("fdt", "x-schema:FDTDataTypesSchema.xml");
			schema.AddNamespace("fftypes", "x-schema:FdtFFDataTypesSchema.xml");
            schema.AddNamespace("fms", "x-schema:FdtFFFmsSchema.xml");
        }
	}


}
namespace Fdt
{
    using System;
    using System.Resources;
    
    /// <summary>
    /// Plain holder that pairs a Type with a ResourceManager; both fields are public and start as
    /// null.
    /// </summary>
    internal class ResourceContext
    {
        public ResourceContext()
        {
        }

        public Type Type;
        public ResourceManager Resource;
    }
}
