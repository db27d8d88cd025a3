using System;
using System.Collections.Generic;
using System.Text;

using Fdt.Communication;
using FF.FMS;

namespace Fdt.NI.Communication 
{	
	/// <summary>
	/// Holds only static members and is used without an instance.
	/// </summary>
	public abstract class ErrorConverter
	{
		/// <summary>
		/// Convert NI error to Exception
		/// </summary>
		/// <param name="nifError">Error code</param>
		/// <param name="nifFunctionName">Function that caused error</param>
		public static Exception NIErrorToException(int nifError,				
												   string nifFunctionName)
		{							
			Exception exception = null;
			string nifErrorMsg = ErrorConverter.ErrorString(nifError);
			// The specific codes below become an FmsException only for "nifReadObject" or
			// "nifWriteObject", matched case-sensitively. For any other function, exception stays
			// null and falls through to the generic Exception. A null function name throws
			// NullReferenceException in those cases, but not for E_OTHER or default.
			switch (nifError)
			{
				// Always a generic Exception, whatever the function.
				case (int)FF.FMS.NIFBUSDefinitions.nifErrorEnum.E_OTHER:
				{
					exception = new Exception(string.Format("Function:{0} returns with error {1}",
						nifFunctionName,
						nifErrorMsg));
					break;
				}
				case (int)FF.FMS.NIFBUSDefinitions.nifErrorEnum.E_METHOD_ALREADY_EXECUTING:
				{					
					// European docs Table 130 page 196 Application error 
					if (nifFunctionName.Equals("nifReadObject") ||
						nifFunctionName.Equals("nifWriteObject"))
					{
						exception = new FmsException(6,
							7,
							string.Format("Function:{0} returns with error {1}",
							nifFunctionName,
							nifErrorMsg));
					}
					break;
				}				
				case (int)FF.FMS.NIFBUSDefinitions.nifErrorEnum.E_OBJECT_ACCESS_DENIED:
				{					
					// European docs Table 126 page 190 Resource error
					if (nifFunctionName.Equals("nifReadObject") ||
						nifFunctionName.Equals("nifWriteObject"))
					{
						exception = new FmsException(5,
                            5,
							string.Format("Function:{0} returns with error {1}",
							nifFunctionName,
							nifErrorMsg));
					}
					break;
				}
				case (int)FF.FMS.NIFBUSDefinitions.nifErrorEnum.E_BAD_ARGUMENT:
				{					
					// European docs Table 124 page 186 Initiate error - Parameter not suppported communication element
					if (nifFunctionName.Equals("nifReadObject") ||
						nifFunctionName.Equals("nifWriteObject"))
					{
						exception = new FmsException(2,
                            1,
							string.Format("Function:{0} returns with error {1}",
							nifFunctionName,
							nifErrorMsg));
					}
					break;
				}				
				// E_OBJECT_STATE_CONFLICT, E_CONFIG_ERROR and E_OBJECT_ACCESS_UNSUPPORTED all give the
				// same pair (6, 3). Only the message text, which holds the error name, tells them
				// apart.
				case (int)FF.FMS.NIFBUSDefinitions.nifErrorEnum.E_OBJECT_STATE_CONFLICT:
				{					
					// European docs Table 130 page 196 Application error - Object in use
					if (nifFunctionName.Equals("nifReadObject") ||
						nifFunctionName.Equals("nifWriteObject"))
					{
						exception = new FmsException(6,
                            3,
							string.Format("Function:{0} returns with error {1}",
							nifFunctionName,
							nifErrorMsg));
					}
					break;
				}
				case (int)FF.FMS.NIFBUSDefinitions.nifErrorEnum.E_OBJECT_UNDEFINED:
				{					
					// European docs Table 130 page 196 Application error - Definition error
					if (nifFunctionName.Equals("nifReadObject") ||
						nifFunctionName.Equals("nifWriteObject"))
					{
						exception = new FmsException(6,
                            6,
							string.Format("Function:{0} returns with error {1}",
							nifFunctionName,
							nifErrorMsg));
					}
					break;
				}
				case (int)FF.FMS.NIFBUSDefinitions.nifErrorEnum.E_DATA_NEVER_WRITABLE:
				{					
					// European docs Table 130 page 196 Application error - Read only object write attempt
					if (nifFunctionName.Equals("nifReadObject") ||
						nifFunctionName.Equals("nifWriteObject"))
					{
						exception = new FmsException(6,
							10,
							string.Format("Function:{0} returns with error {1}",
							nifFunctionName,
							nifErrorMsg));
					}
					break;
				}                                
				case (int)FF.FMS.NIFBUSDefinitions.nifErrorEnum.E_DEVICE_OUT_OF_MEMORY:
				{					
					// European docs Table 126 page 190 Nonvolatile memory error - DD memory full
					if (nifFunctionName.Equals("nifReadObject") ||
						nifFunctionName.Equals("nifWriteObject"))
					{
						exception = new FmsException(5,
                            4,
							string.Format("Function:{0} returns with error {1}",
							nifFunctionName,
							nifErrorMsg));
					}
					break;
				}
				case (int)FF.FMS.NIFBUSDefinitions.nifErrorEnum.E_RESOURCES:
				{					
					// European docs Table 126 page 190 Resource error - Not enough memory
					if (nifFunctionName.Equals("nifReadObject") ||
						nifFunctionName.Equals("nifWriteObject"))
					{
						exception = new FmsException(5,
                            2,
							string.Format("Function:{0} returns with error {1}",
							nifFunctionName,
							nifErrorMsg));
					}
					break;
				}
				case (int)FF.FMS.NIFBUSDefinitions.nifErrorEnum.E_NOT_FOUND:
				{					
					// European docs Table 126 page 190 Resource error - Not enough memory
					if (nifFunctionName.Equals("nifReadObject") ||
						nifFunctionName.Equals("nifWriteObject"))
					{
						exception = new FmsException(5,
                            1,
							string.Format("Function:{0} returns with error {1}",
							nifFunctionName,
							nifErrorMsg));
					}
					break;
				}
				case (int)FF.FMS.NIFBUSDefinitions.nifErrorEnum.E_CONFIG_ERROR:
				{					
					// European docs Table 130 page 196 Application error - Type conflict
					if (nifFunctionName.Equals("nifReadObject") ||
						nifFunctionName.Equals("nifWriteObject"))
					{
						exception = new FmsException(6,
                            3,
							string.Format("Function:{0} returns with error {1}",
							nifFunctionName,
							nifErrorMsg));
					}
					break;
				}
				case (int)FF.FMS.NIFBUSDefinitions.nifErrorEnum.E_OBJECT_ACCESS_UNSUPPORTED:
				{					
					// European docs Table 130 page 196 Application error - Type conflict
					if (nifFunctionName.Equals("nifReadObject") ||
						nifFunctionName.Equals("nifWriteObject"))
					{
						exception = new FmsException(6,
                            3,
							string.Format("Function:{0} returns with error {1}",
							nifFunctionName,
							nifErrorMsg));
					}					

					break;
				}				

				default:
					exception = new Exception(string.Format("Function:{0} returns with error {1}",
						nifFunctionName,
						nifErrorMsg));
					break;
			}

			// Covers every mapped code raised by a function other than read or write.
			if(exception == null)
			{
				exception = new Exception(string.Format("Function:{0} returns with error {1}",
						nifFunctionName,
						nifErrorMsg));
			}

			return exception;
		}

		/// <summary>
		/// Returns a string version of the error
		/// when this enumeration is passed; otherwise returns the
		/// string "unknown error".
		/// </summary>
		/// <param name="error">Some enumerated value</param>
		/// <returns>String representation</returns>
		public static string ErrorString(int error)
		{
			StringBuilder ret = new StringBuilder();
			// For a value not in the enum, the text is "unknown error" and the number is still
			// appended below.
			if (Enum.IsDefined(typeof(FF.FMS.NIFBUSDefinitions.nifErrorEnum), error))
			{             
                ret.Append(Enum.GetName(typeof(FF.FMS.NIFBUSDefinitions.nifErrorEnum), error)); 
				// Removes the first two characters of the name, so E_BAD_ARGUMENT becomes
				// "BAD_ARGUMENT". After the underscore replacement this is "BAD ARGUMENT".
				ret.Remove(0, 2);
				ret.Replace('_', ' ');
			}
			else
			{
				// Return the default name
				ret.Append("unknown error");
			}
			ret.Append(" (");
			ret.Append(error);
			ret.Append(")");
			// The final form is quoted, e.g. "'BAD ARGUMENT (n)'" or "'unknown error (n)'",
			// where n is the raw code.
			ret.Insert(0, "'");
			ret.Append("'");
			return ret.ToString();
		}

		/// <summary>
		/// FMS error classes of an error response, numbered as Fdt.Communication.ErrorClassEnum.
		/// </summary>
		public enum FMS_errClass : short
		{
			resource = (short)ErrorClassEnum.resource,
			access = (short)ErrorClassEnum.access
		}

		/// <summary>
		/// FMS error codes; code 0 means "other" in every error class.
		/// </summary>
		public enum FMS_errCode : short
		{
			other = 0
		}
	}
}
