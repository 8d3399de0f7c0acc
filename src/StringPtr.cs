/*
 * Holds a native ANSI copy of a string for a libtidy call, and its owner frees it once with
 * ReleaseString.
 */
using System;

namespace NTidy
{
	internal partial class StringPtr
	{
		public StringPtr(string s)
		{
			m_ptr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(s);
		}

		public unsafe sbyte* ToSTR()
		{
			return (sbyte*)m_ptr;
		}

		public void ReleaseString()
		{
			GC.SuppressFinalize(this);
			Finalize();
		}

		private nint m_ptr;
	}
}
