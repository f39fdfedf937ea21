// Stand-in for the NXmlParser library: saves the host's timeline as an MFF file, a zip archive
// holding a SMIL document that lists the annotations, and the audio file of the main annotation.
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Xml;
using NCommon;

namespace NXmlParser
{
    public class CXmlParser
    {
        private const string SmilEntry = "index.smil";

        private readonly IPlayerApiXml host;
        private TEventCall eventCall;

        public CXmlParser(IPlayerApiXml host)
        {
            this.host = host;
        }

        public void SetEventCall(TEventCall aEventCall)
        {
            eventCall = aEventCall;
        }

        /// <summary>
        /// Starts the call set before on a thread of its own. A save ends with AnnotationRead to the host.
        /// </summary>
        public void EventCall()
        {
            if (eventCall == TEventCall.SaveFileAsSmil)
            {
                new Thread(SaveFileAsSmil).Start();
            }
        }

        private void SaveFileAsSmil()
        {
            var smil = new XmlDocument();
            XmlElement body = (XmlElement)smil.AppendChild(smil.CreateElement("smil")).AppendChild(smil.CreateElement("body"));
            XmlElement audio = null;
            string audioFile = null;

            foreach (CAnnotation annotation in host.GetTimelineAnnotations())
            {
                if (annotation.iType == TAnnotationType.Annotation)
                {
                    audioFile = annotation.iFilename;
                    audio = (XmlElement)body.AppendChild(smil.CreateElement("audio"));
                    audio.SetAttribute("id", annotation.iId.ToString());
                    audio.SetAttribute("src", Path.GetFileName(audioFile));
                    audio.SetAttribute("dur", annotation.iPeriod + "ms");
                }
                else
                {
                    XmlElement bookmark = smil.CreateElement("area");
                    bookmark.SetAttribute("id", annotation.iId.ToString());
                    bookmark.SetAttribute("begin", annotation.iStartPos + "ms");
                    (audio ?? body).AppendChild(bookmark);
                }
            }

            using (var archive = new ZipArchive(File.Create(host.GetProperty<string>(TProperty.ConvertedInputFile)), ZipArchiveMode.Create))
            {
                using (Stream entry = archive.CreateEntry(SmilEntry).Open())
                {
                    smil.Save(entry);
                }
                if (audioFile != null)
                {
                    using (Stream entry = archive.CreateEntry(Path.GetFileName(audioFile)).Open())
                    using (Stream source = File.OpenRead(audioFile))
                    {
                        source.CopyTo(entry);
                    }
                }
            }

            host.EventCall(TEventCall.AnnotationRead);
        }
    }
}
