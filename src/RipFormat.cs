namespace Ripper
{
	public enum RipFormat
	{
		/// <summary>
		/// Unknown is 0, the default, and what RipTargetFormat returns with nothing checked.
		/// </summary>
		Unknown,
		MFF,
		WAV,
		WMA,
		MP3,
	}
}
