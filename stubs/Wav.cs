// Part of the stand-ins: reads and writes the PCM WAV files that stand for CD tracks and for what
// an audio device hears.
using System;
using System.IO;
using System.Text;

namespace Stubs
{
    internal class Wav
    {
        /// <summary>The 16 bytes of the fmt chunk.</summary>
        public byte[] Format;
        public byte[] Data;

        public int BytesPerSecond { get { return BitConverter.ToInt32(Format, 8); } }

        public int BlockAlign { get { return BitConverter.ToInt16(Format, 12); } }

        public static Wav Read(string path)
        {
            var wav = new Wav();
            using (var reader = new BinaryReader(File.OpenRead(path)))
            {
                reader.ReadBytes(12);
                while (wav.Data == null)
                {
                    string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    int length = reader.ReadInt32();
                    byte[] chunk = reader.ReadBytes(length + (length & 1));
                    if (id == "fmt ")
                    {
                        wav.Format = chunk;
                    }
                    else if (id == "data")
                    {
                        wav.Data = chunk;
                        Array.Resize(ref wav.Data, length);
                    }
                }
            }
            return wav;
        }

        /// <summary>Writes the first count bytes of the audio.</summary>
        public void Write(string path, int count)
        {
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                writer.Write(36 + count);
                writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                writer.Write(16);
                writer.Write(Format, 0, 16);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(count);
                writer.Write(Data, 0, count);
            }
        }
    }
}
