/*
 * Declares the managed entry points into the native CDRip.dll library. Every method of CD is a
 * static extern import, and the two delegate types are the callback shapes the library is given.
 * No logic runs in managed code: each call goes straight through P/Invoke. Because calls such as
 * RIP_IsOpened or RIP_GetTrackCount take no drive argument, any state between calls is held inside
 * the native library.
 */
using System.Runtime.InteropServices;
namespace Ripper
{
	public static class CD
	{
		/// <summary>
		/// CharSet.Auto picks Unicode marshaling on current Windows. That governs both the char
		/// drive argument here and the string Path arguments further down. By default a bool return
		/// is marshaled as a four-byte Win32 BOOL.
		/// </summary>
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern bool RIP_Open(char drive);
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern void RIP_Close();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern bool RIP_IsOpened();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern int RIP_GetTrackCount();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern int RIP_GetNumAudioTracks();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern int RIP_GetTrackTime(int trk);
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern int RIP_GetTrackSize(int trk);
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern int RIP_GetProgress();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern char RIP_GetCDDriveLetter(int index);
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern int RIP_GetCDDriveCount();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern int RIP_GetTrack();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern int RIP_GetSector();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern int RIP_GetSectors();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern bool RIP_IsAudioTrack(int Track);
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern void RIP_SetProgressCallBack(DelegateSetProgressCallback callbackMethod);
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern void RIP_SetTrackProgressCallBack(DelegateSetProgressCallback callbackMethod);
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern void RIP_SetReadSectorCallBack(DelegateSetReadSectorCallBack callbackMethod);
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern int RIP_ExtractTrack(int trk, string Path);
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern int RIP_ExtractTracks(int[] trks, int numTrks, string Path);
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern void RIP_StopExtractTrack();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern bool RIP_LockCD();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern bool RIP_UnlockCD();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern bool RIP_IsDone();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern bool RIP_LoadCD();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern bool RIP_IsCDReady(char drive);
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern bool RIP_EjectCD();
		[DllImport("CDRip.dll", CharSet = CharSet.Auto)]
		public static extern int RIP_Error();

		/// <summary>
		/// Serves as the signature for both the overall progress callback and the per-track
		/// progress callback.
		/// </summary>
		public delegate void DelegateSetProgressCallback(int track, int count);
		/// <summary>
		/// SizeParamIndex = 3 names the zero-based fourth parameter, count, as the number of
		/// elements in pBuffer. On each callback the marshaler builds a managed byte array of that
		/// length from the native buffer.
		/// </summary>
		public delegate void DelegateSetReadSectorCallBack(int track, int sector, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] byte[] pBuffer, int count);
	}
}
