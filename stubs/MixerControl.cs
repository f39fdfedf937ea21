// Stand-in for the MixerControl library, the sound mixer (a device): the association file
// <label>_AudioDeviceAssociations.xml ties each StudyAudioDevice to a device whose FullName is the
// path of a WAV file that stands for what that device hears, e.g.
// <AudioDeviceAssociations><Device Role="Internet" FullName="/home/me/radio.wav" /></AudioDeviceAssociations>
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace MixerControl
{
    public enum StudyAudioDevice
    {
        Internet,
        Aux,
        Microphone,
    }

    public class AudioDevice
    {
        public AudioDevice(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; private set; }
    }

    public class Mixer
    {
        private readonly Dictionary<StudyAudioDevice, AudioDevice> associations = new Dictionary<StudyAudioDevice, AudioDevice>();
        private Enum activeCaptureDevice;

        /// <summary>A missing file leaves every device unassociated.</summary>
        public void LoadConfiguration(string file)
        {
            associations.Clear();
            if (!File.Exists(file))
            {
                return;
            }
            var document = new XmlDocument();
            document.Load(file);
            foreach (XmlElement device in document.GetElementsByTagName("Device"))
            {
                var role = (StudyAudioDevice)Enum.Parse(typeof(StudyAudioDevice), device.GetAttribute("Role"));
                associations[role] = new AudioDevice(device.GetAttribute("FullName"));
            }
        }

        /// <summary>Throws for a device with no association.</summary>
        public AudioDevice GetAssociatedDevice(StudyAudioDevice device)
        {
            AudioDevice associated;
            if (!associations.TryGetValue(device, out associated))
            {
                throw new InvalidOperationException(device + " has no associated audio device.");
            }
            return associated;
        }

        /// <summary>The mixer has no real volume control here: an associated device is at full volume.</summary>
        public int GetVolume(StudyAudioDevice device)
        {
            GetAssociatedDevice(device);
            return 100;
        }

        /// <summary>The device last selected for capture, or the given one when none has been.</summary>
        public Enum GetActiveCaptureDevice(Enum device)
        {
            return activeCaptureDevice ?? device;
        }

        public void SelectActiveCaptureDevice(StudyAudioDevice device)
        {
            activeCaptureDevice = device;
        }
    }
}
