/*
 * Declares marker attributes that tag classes with COM category GUIDs, and COMConvert, whose
 * static helpers copy unmanaged arrays of shorts, ints, VARIANTs or string pointers into managed
 * arrays. Each helper checks that size is non-negative and that a zero pointer comes only with
 * size zero, then copies the data. When freeMemory is true it releases the block with
 * FreeCoTaskMem and resets the caller's pointer to IntPtr.Zero. Overloads without freeMemory pass
 * true, so the caller hands ownership of the memory to the helper.
 */
using System;
using System.Security.Principal;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Reflection;

namespace CommonServices.InteropServices
{
	#region [ COMInteropAttribute attribute and others ] 
	
	[AttributeUsage(AttributeTargets.Class)]
	public class COMInteropAttribute : Attribute {}

	/// <summary>
	/// AllowMultiple lets one class list several category GUIDs; the derived
	/// ImplementCOMCategoryAttribute carries the same GUID string under a distinct type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
	public class COMCategoryAttribute : COMInteropAttribute
	{
		string mCategoryGuid;
		public COMCategoryAttribute(string CategoryGuid)
		{
			mCategoryGuid =  CategoryGuid;
		}
		public string CategoryGuid
		{
			get{ return mCategoryGuid;}
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple=true)]
	public class ImplementCOMCategoryAttribute : COMCategoryAttribute
	{
		public ImplementCOMCategoryAttribute(string CategoryGuid): base(CategoryGuid)	{}	
	}


#endregion

   #region [ COMConvert -> Conversion members utility] 
	public abstract class COMConvert
	{  
		#region [ Conversion Hekpers ]
		
		public static short[] Int16ArrayFromIntPtr(ref IntPtr pArray, int size)
		{
			return COMConvert.Int16ArrayFromIntPtr(ref pArray, size, true);
		}

		public static short[] Int16ArrayFromIntPtr(ref IntPtr pArray, int size, bool freeMemory)
		{
			if (size < 0)
				throw new System.ArgumentException("Must be greater then 0!", "size");
			
			if (pArray == IntPtr.Zero && size > 0)
				throw new System.ArgumentException("Pointer is not set, but requested size is greater then 0!", "pArray");
			// With size 0 an empty array is returned and pArray is neither read nor freed.
			short[] intArray = new short[size];
			if (size > 0)
			{
				Marshal.Copy(pArray, intArray, 0, size);
				if(freeMemory)
				{
					Marshal.FreeCoTaskMem(pArray);
					// Zeroing through ref keeps the caller from freeing or reading the released
					// block again.
					pArray = IntPtr.Zero;
				}
			}
			return intArray;
		}

		public static int[] Int32ArrayFromIntPtr(ref IntPtr pArray, int size)
		{
			return COMConvert.Int32ArrayFromIntPtr(ref pArray, size, true);
		}

		public static int[] Int32ArrayFromIntPtr(ref IntPtr pArray, int size, bool freeMemory)
		{
			if (size < 0)
				throw new System.ArgumentException("Must be greater then 0!", "size");
			
			if (pArray == IntPtr.Zero && size > 0)
				throw new System.ArgumentException("Pointer is not set, but requested size is greater then 0!", "pArray");
			int[] intArray = new int[size];
			if (size == 0)
				return intArray;
			
			Marshal.Copy(pArray, intArray, 0, size);
			if(freeMemory)
			{
				Marshal.FreeCoTaskMem(pArray);
				pArray = IntPtr.Zero;
			}
			return intArray;
		}

		public static object[] ObjectArrayFromVariantIntPtr(ref IntPtr pArray, int size)
		{
			return COMConvert.ObjectArrayFromVariantIntPtr(ref pArray, size, true);
		}

		/// <summary>
		/// Converts an array of VARIANT values into an array of .Net objects
		/// </summary>
		/// <param name="pArray">Pointer to variant array.</param>
		/// <param name="size">Size of the array.</param>
		/// <param name="freeMemory">Indicates whether the memory that will be retuened from VARIANTs
		/// will be freed.</param>
		/// <returns>Array of .NET objects.</returns>
		public static object[] ObjectArrayFromVariantIntPtr(ref IntPtr pArray, int size, bool freeMemory)
		{
			if (size < 0)
				throw new System.ArgumentException("Must be greater then 0!", "size");
			
			if (pArray == IntPtr.Zero && size > 0)
				throw new System.ArgumentException("Pointer is not set, but requested size is greater then 0!", "pArray");
			object[] objectArray = new object[size];
			if (size == 0)
			{
				return objectArray;
			}			
			IntPtr p = pArray;
			for (int i = 0; i < size; i++ )
			{
				try
				{
					// Each element is converted on its own; a VARIANT that fails to convert
					// becomes null instead of aborting the remaining elements.
					objectArray[i] = Marshal.GetObjectForNativeVariant(p);
					if (freeMemory)
					{
						// Clearing happens after conversion, since the VARIANT must still be
						// intact when it is read.
						VARIANT.VariantClear(p);
					}
				}
				catch (Exception e)
				{
					objectArray[i] = null;
				}
				// Steps one VARIANT per element: 16 bytes in a 32-bit process, 24 in a 64-bit one.
				p = new IntPtr(p.ToInt64() + 8 + 2 * IntPtr.Size);
			}
			// The outer block is freed only after every element was read and, when requested,
			// cleared.
			if(freeMemory)
			{
				Marshal.FreeCoTaskMem(pArray);
				pArray = IntPtr.Zero;
			}
			return objectArray	;
		}

		public static object[] ObjectArrayFromVariantIntPtr_NotTested(ref IntPtr pArray, int size, bool freeMemory)
		{
			if (size < 0)
				throw new System.ArgumentException("Must be greater then 0!", "size");
			
			if (pArray == IntPtr.Zero && size > 0)
				throw new System.ArgumentException("Pointer is not set, but requested size is greater then 0!", "pArray");
			// Converts all size VARIANTs in one call; with freeMemory only the outer block is
			// released afterwards.
			object[] objectArray = Marshal.GetObjectsForNativeVariants(pArray, size);
			if(freeMemory)
			{
				Marshal.FreeCoTaskMem(pArray);
				pArray = IntPtr.Zero;
			}
			return objectArray	;
		}

		public static string[] StringArrayFromIntPtr(ref IntPtr pArray, int size)
		{
			return COMConvert.StringArrayFromIntPtr(ref pArray, size, true);
		}
		public static string[] StringArrayFromIntPtr(ref IntPtr pArray, int size, bool freeMemory)
		{
			if (size < 0)
				throw new System.ArgumentException("Must be greater then 0!", "size");
			
			if (pArray == IntPtr.Zero && size > 0)
				throw new System.ArgumentException("Pointer is not set, but requested size is greater then 0!", "pArray");
			
			string[] stringArray = new string[size];
			
			if (size == 0)
			{
				return stringArray;
			}
			// The block is read as an array of native pointers, one per string.
			IntPtr[] intPtrs = new IntPtr[size];
			// Example: size 3 copies three pointer-sized slots, 12 bytes in a 32-bit process or 24
			// in a 64-bit one.
			Marshal.Copy(pArray, intPtrs, 0, size);
			for (int i = 0; i < size; i++)
			{
				IntPtr temp = intPtrs[i];
				// Reads UTF-16 characters up to the terminating null; a zero pointer gives a null
				// string.
				stringArray[i] = Marshal.PtrToStringUni(temp);
				if(freeMemory)
				{
					// Each string buffer is released individually, before the pointer block that
					// lists them is freed below.
					Marshal.FreeCoTaskMem(temp);
				}
			}
			if(freeMemory)
			{
				Marshal.FreeCoTaskMem(pArray);
				pArray = IntPtr.Zero;
			}
			return stringArray ;
		}
	#endregion
	}
	#endregion [ COMConvert -> Conversion members utility ] 
}
