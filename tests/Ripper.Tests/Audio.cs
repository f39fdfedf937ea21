/*
 * Builds and reads back CD-format WAV audio for the tests. Disc lays out one file a track through
 * Tone and Write. Data, Probe and Smil then read what the program wrote, so a test can compare
 * ripped audio byte for byte with its source track, check an encoded file's format and length with
 * ffprobe, and read an MFF file's SMIL document.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace Ripper.Tests
{
    /// <summary>CD-format WAV files (44.1 kHz, 16-bit, stereo) that the tests make and read back.</summary>
    static class Audio
    {
        /// <summary>
        /// 44100 samples a second × 2 channels × 2 bytes = 176400.
        /// </summary>
        public const int BytesPerSecond = 176400;

        /// <summary>A disc folder in home for libCDRip.so: one WAV a track, each of the given seconds and with audio of its own.</summary>
        public static string Disc(string home, params double[] seconds)
        {
            string folder = Directory.CreateDirectory(Path.Combine(home, "disc")).FullName;
            for (int i = 0; i < seconds.Length; i++)
            {
                // Two-digit numbers keep ordinal name order equal to track order up to track 99
                // (track02 sorts before track10), and the seed i + 1 gives each track bytes of its
                // own.
                Write(Path.Combine(folder, "track" + (i + 1).ToString("00") + ".wav"), Tone(seconds[i], i + 1));
            }
            return folder;
        }

        public static byte[] Tone(double seconds, int seed)
        {
            // The length is rounded down to whole 4-byte frames: 1 s gives 176400 bytes, 0.5 s
            // gives 88200, and anything under one frame gives an empty track.
            var data = new byte[(int)(seconds * BytesPerSecond) / 4 * 4];
            for (int i = 0; i < data.Length; i++)
            {
                // With seed 2 the first bytes are 2, 2, 3, 3, and the cast wraps the value at 256.
                data[i] = (byte)(i * seed / 4 + seed);
            }
            return data;
        }

        public static void Write(string path, byte[] data)
        {
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size counts all that follows this field: 4 bytes of WAVE, 24 of fmt
                // chunk and 8 of data header, so 36 plus the audio.
                writer.Write(36 + data.Length);
                writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                writer.Write(16);
                // PCM, 2 channels, 44100 Hz, the byte rate, 4-byte frames and 16 bits a sample.
                writer.Write((short)1);
                writer.Write((short)2);
                writer.Write(44100);
                writer.Write(BytesPerSecond);
                writer.Write((short)4);
                writer.Write((short)16);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(data.Length);
                writer.Write(data);
            }
        }

        /// <summary>ffprobe's name for the file's format, and its length in seconds.</summary>
        public static (string, double) Probe(string path)
        {
            var start = new ProcessStartInfo("ffprobe", "-v error -show_entries format=format_name,duration -of csv=p=0 \"" + path + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process ffprobe = Process.Start(start))
            {
                // Reading all output before waiting keeps ffprobe from stalling on a full pipe;
                // the line holds the format name and the duration, separated by a comma.
                string[] answer = ffprobe.StandardOutput.ReadToEnd().Trim().Split(',');
                ffprobe.WaitForExit();
                // ffprobe writes a dot as its decimal point, whatever the local culture.
                return (answer[0], double.Parse(answer[1], CultureInfo.InvariantCulture));
            }
        }

        /// <summary>The SMIL document of an MFF file.</summary>
        public static XElement Smil(ZipArchive mff)
        {
            using (Stream entry = mff.GetEntry("index.smil").Open())
            {
                return XElement.Load(entry);
            }
        }

        /// <summary>The audio data of a WAV file.</summary>
        public static byte[] Data(string path)
        {
            byte[] file = File.ReadAllBytes(path);
            Assert.Equal("RIFF", Encoding.ASCII.GetString(file, 0, 4));
            // After the 12-byte RIFF header, each chunk is a 4-byte id, a 4-byte length and its
            // body, so stepping by 8 plus that length reaches the next id.
            for (int at = 12; at + 8 <= file.Length; at += 8 + BitConverter.ToInt32(file, at + 4))
            {
                if (Encoding.ASCII.GetString(file, at, 4) == "data")
                {
                    return file.Skip(at + 8).Take(BitConverter.ToInt32(file, at + 4)).ToArray();
                }
            }
            throw new InvalidDataException(path + " holds no audio data");
        }
    }
}
