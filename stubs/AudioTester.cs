// Stand-in for the AudioTester library, the recording device: a device's name is the path of the
// WAV file that stands for what it hears. What is written is the source's audio from its start,
// for as long as the recording ran unpaused, and no more than the source holds.
using System;
using System.Diagnostics;
using Stubs;

namespace AudioTester
{
    public class Tester
    {
        private readonly Stopwatch heard = new Stopwatch();
        private Wav source;
        private string filePath;

        public void StartRecord(string device)
        {
            source = Wav.Read(device);
        }

        public void StartRecord(string device, string playDevice, bool loopback)
        {
            StartRecord(device);
        }

        /// <summary>Pauses, or resumes a paused recording.</summary>
        public void PauseRecord()
        {
            if (heard.IsRunning)
            {
                heard.Stop();
            }
            else if (filePath != null)
            {
                heard.Start();
            }
        }

        public void StartFileWrite(string path)
        {
            filePath = path;
            heard.Restart();
        }

        public void StopRecord()
        {
            heard.Stop();
        }

        public void StopFileWrite()
        {
            long bytes = heard.ElapsedMilliseconds * source.BytesPerSecond / 1000;
            bytes -= bytes % source.BlockAlign;
            source.Write(filePath, (int)Math.Min(bytes, source.Data.Length));
            filePath = null;
        }
    }
}
