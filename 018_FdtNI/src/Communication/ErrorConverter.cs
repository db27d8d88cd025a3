using System;
using System.Collections.Generic;
using System.Text;

using CommonServices.Logging;
using Fdt.Communication;
using FF.FMS;
using FF.FAS;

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
			// NullReferenceException in those cases, but not for FF_NIF_E_FAILURE or default.
			switch (nifError)
			{
				// Always a generic Exception, whatever the function.
				case (int)NIFBUSDefinitions.nifErrorEnum.FF_NIF_E_FAILURE:
				{
					exception = new Exception(string.Format("Function:{0} returns with error {1}",
						nifFunctionName,
						nifErrorMsg));
					break;
				}
				case (int)NIFBUSDefinitions.nifErrorEnum.FF_NIF_I_ACTIVE_PENDING:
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
				case (int)NIFBUSDefinitions.nifErrorEnum.FF_NIF_E_ACCESS_DENIED:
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
				case (int)NIFBUSDefinitions.nifErrorEnum.FF_NIF_E_INVALID_ARG:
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
				// FF_NIF_E_IN_USE, FF_NIF_E_ILLEGAL_OP and FF_NIF_E_ILLEGAL_CLASS all give the
				// same pair (6, 3). Only the message text, which holds the error name, tells them
				// apart.
				case (int)NIFBUSDefinitions.nifErrorEnum.FF_NIF_E_IN_USE:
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
				case (int)NIFBUSDefinitions.nifErrorEnum.FF_NIF_E_INVALID_POINTER:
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
				case (int)NIFBUSDefinitions.nifErrorEnum.FF_NIF_E_INVALID_POSITION:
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
				case (int)NIFBUSDefinitions.nifErrorEnum.FF_NIF_E_NO_MEMORY:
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
				case (int)NIFBUSDefinitions.nifErrorEnum.FF_NIF_E_NOT_ENOUGH_SPACE:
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
				case (int)NIFBUSDefinitions.nifErrorEnum.FF_NIF_E_NOT_FOUND:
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
				case (int)NIFBUSDefinitions.nifErrorEnum.FF_NIF_E_ILLEGAL_OP:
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
				case (int)NIFBUSDefinitions.nifErrorEnum.FF_NIF_E_ILLEGAL_CLASS:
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
			if (Enum.IsDefined(typeof(NIFBUSDefinitions.nifErrorEnum), error))
			{             
                ret.Append(Enum.GetName(typeof(NIFBUSDefinitions.nifErrorEnum), error)); 
				// Removes the first two characters of the name, so FF_NIF_E_FAILURE becomes
				// "_NIF_E_FAILURE". After the underscore replacement this is " NIF E FAILURE",
				// with a leading space.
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
			// The final form is quoted, e.g. "' NIF E FAILURE (n)'" or "'unknown error (n)'",
			// where n is the raw code.
			ret.Insert(0, "'");
			ret.Append("'");
			return ret.ToString();
		}
	}
}
