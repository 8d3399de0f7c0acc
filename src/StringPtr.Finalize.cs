using System.Runtime.InteropServices;

namespace NTidy
{
	internal partial class StringPtr
	{
		/// <summary>
		/// The cleanup that ReleaseString runs: frees the buffer from StringToHGlobalAnsi. Not a
		/// destructor, so only ReleaseString frees it; the cleared pointer makes a second call free nothing.
		/// </summary>
		private void Finalize()
		{
			Marshal.FreeHGlobal(m_ptr);
			m_ptr = 0;
		}
	}
}
