/*
 * Names audio source kinds; Unknown is value 3, not zero.
 */
namespace Ripper
{
	public enum RipSource
	{
		CDAudio,
		InternetAudio,
		LineIn,
		Unknown,
	}
}
