// Stand-in for the NDxShHelper library: encodes WAV files into WMA and MP3 with Debian's ffmpeg.
// The program builds Windows paths; they are mapped to this system's before ffmpeg gets them.
using System.Diagnostics;
using System.IO;
using NCommon;

namespace NDxShHelper
{
    public class CDxShHelper
    {
        public CDxShHelper(IPlayerApi host) { }

        /// <summary>Windows Media Audio in ASF.</summary>
        public void wmaconv(string source, string destination)
        {
            Encode(source, destination, "-c:a wmav2 -b:a 128k -f asf");
        }

        public void GenerateMp3(string source, string destination)
        {
            Encode(source, destination, "-c:a libmp3lame -b:a 128k -f mp3");
        }

        /// <summary>Returns once the destination is written.</summary>
        private static void Encode(string source, string destination, string format)
        {
            var start = new ProcessStartInfo("ffmpeg", "-nostdin -loglevel error -y -i \"" + Map(source) + "\" " + format + " \"" + Map(destination) + "\"")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            };
            using (Process ffmpeg = Process.Start(start))
            {
                string errors = ffmpeg.StandardError.ReadToEnd();
                ffmpeg.WaitForExit();
                if (ffmpeg.ExitCode != 0)
                {
                    throw new IOException("ffmpeg could not encode " + source + ": " + errors);
                }
            }
        }

        private static string Map(string path)
        {
            return path.Replace('\\', '/');
        }
    }
}
