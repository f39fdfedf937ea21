// Stand-in for the NDxCdController library, the CD player (a device): it plays no sound. The disc
// is the one libCDRip.so reads: the *.wav files, sorted by name, in the drive's folder of those
// that CDRIP_DISC names (separated by ':', the first for drive D).
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Stubs;

namespace NDxCdController
{
    public class CDDevice : IDisposable
    {
        private int track, driveId;

        public CDDevice(Control owner) { }

        public void ChangeDrive(int driveId)
        {
            this.driveId = driveId;
        }

        /// <summary>The one-based number of the track to play.</summary>
        public void SetTrack(int track)
        {
            this.track = track;
        }

        /// <summary>The chosen track's length.</summary>
        public int TrackDurationMs
        {
            get
            {
                string[] tracks = Directory.GetFiles(Environment.GetEnvironmentVariable("CDRIP_DISC").Split(':')[driveId], "*.wav")
                    .OrderBy(name => name, StringComparer.Ordinal).ToArray();
                Wav wav = Wav.Read(tracks[track - 1]);
                return (int)(wav.Data.LongLength * 1000 / wav.BytesPerSecond);
            }
        }

        public void Play() { }

        public void Stop() { }

        public void Dispose() { }
    }
}
