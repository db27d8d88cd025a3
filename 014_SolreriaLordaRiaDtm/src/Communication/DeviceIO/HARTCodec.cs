using System;
using System.Text;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
	/// <summary>
	/// Encode and decode HART string, float, and integer data format.
	/// </summary>
	internal  static class HARTCodec
	{
		/// <summary>
		/// Decode 4 byte data string to IEEE float.
		/// </summary>
		/// <param name="byteData">Source byte array.</param>
		/// <param name="nStart">Start index of the byte array.</param>
		/// <param name="nEnd">End index of the byte array.</param>
		/// <returns>Returns decoded float.</returns>
		/// <exception cref="IndexOutOfRangeException">Thrown when nStart and nEnd as input cannot be processed.</exception>
		public static float DecodeFloat( byte[] byteData, int nStart, int nEnd)
		{
			byte[] tempData = new byte[4];
			int nNum = nEnd - nStart + 1;

			if( nNum < 4 )
			{
				// This loop is redundant, since new arrays are already zeroed.
				for ( int i = nNum ; i < 4 ; i++ )
				{
					tempData[i] = 0;
				}
			}

			int j = 0;
			int iIndex = nEnd;
			while( j < nNum )
			{
				tempData[j] = byteData[iIndex];
				j++;
				iIndex--;
			}
	
			return BitConverter.ToSingle( tempData, 0);
		}

		/// <summary>
		/// Decode 4 byte data string to uint.
		/// </summary>
		/// <param name="byteData">Source byte array.</param>
		/// <param name="nStart">Start index of the byte array.</param>
		/// <param name="nEnd">End index of the byte array.</param>
		/// <returns>Returns decoded unsigned integer.</returns>
		/// <exception cref="IndexOutOfRangeException">Thrown when nStart and nEnd as input cannot be processed.</exception>
		public static uint DecodeInteger( byte[] byteData, int nStart, int nEnd)
		{
			byte[] tempData = new byte[4];
			int nNum = nEnd - nStart + 1;

			if( nNum < 4 )
			{
				for ( int i = nNum ; i < 4 ; i++ )
				{
					tempData[i] = 0;
				}
			}

			int j = 0;
			int iIndex = nEnd;
			while ( j < nNum )
			{
				tempData[j] = byteData[iIndex];
				j++;
				iIndex--;
			}
	
			return BitConverter.ToUInt32( tempData, 0);
		}

		/// <summary>
		/// Decode 4 byte data string to ushort.
		/// </summary>
		/// <param name="byteData">Source byte array.</param>
		/// <param name="nStart">Start index of the byte array.</param>
		/// <param name="nEnd">End index of the byte array.</param>
		/// <returns>Returns decoded ushort.</returns>
		/// <exception cref="IndexOutOfRangeException">Thrown when nStart and nEnd as input cannot be processed.</exception>
		public static ushort DecodeSmallInteger( byte[] byteData, int nStart, int nEnd)
		{
			byte[] tempData = new byte[4];
			int nNum = nEnd - nStart + 1;

			if( nNum < 4 )
			{
				for ( int i = nNum ; i < 4 ; i++ )
				{
					tempData[i] = 0;
				}
			}

			int j = 0;
			int iIndex = nEnd;
			while ( j < nNum )
			{
				tempData[j] = byteData[iIndex];
				j++;
				iIndex--;
			}
	
			return BitConverter.ToUInt16( tempData, 0);
		}


		/// <summary>
		/// Decode the .This string is modified version of ASCII (like SixPack packing).
		/// </summary>
		/// <param name="byteData">Source byte array.</param>
		/// <param name="nStart">Start index of the byte array.</param>
		/// <param name="nEnd">End index of the byte array.</param>
		/// <returns>Returns decoded string.</returns>
		/// <exception cref="IndexOutOfRangeException">Thrown when nStart and nEnd as input cannot be processed.</exception>
		public static string DecodeString( byte[] byteData, int nStart, int nEnd)
		{
			int iLen = (nEnd - nStart + 1) * 8 / 6;

			char[] strData = new char[iLen];

			int i = 0;
			int j = nStart;

			int v;

			// The decoder stops one byte before the array end because it reads byteData[j + 1];
			// nEnd itself is not checked against the array length.
			while ( i < iLen && j < byteData.Length - 1 )
			{
				v = ( byteData[j] & 0xFC) >> 2;
				if ( v < 32)
				{
					v += 0x40;
				}
				strData[i ++] = (char)v;

				if ( i >= iLen)
				{
					break;
				}
				v = ( ( byteData[j] & 0x03) << 4) | 
					( (byteData[j + 1] & 0xF0) >> 4);
				
				j ++;
				
				if ( v < 32)
				{
					v += 0x40;
				}
				strData[i ++] = (char)v;

				if ( i >= iLen)
				{
					break;
				}
				v = ( ( byteData[j] & 0x0F) << 2) | 
					( (byteData[j + 1] & 0xC0) >> 6);
				
				j ++;
				
				if ( v < 32)
				{
					v += 0x40;
				}
				strData[i ++] = (char)v;

				if ( i >= iLen )
				{
					break;
				}
				v = byteData [j ++] & 0x3F;
				
				if ( v < 32)
				{
					v += 0x40;
				}
				strData[i ++] = (char)v;
			}

			//Create the destination string.
			StringBuilder sb = new StringBuilder();
			for ( int m = 0; m < i; m ++ )
			{
				sb.Append( strData[m].ToString() );
			}

			return sb.ToString().Trim();
		}

	}
}
