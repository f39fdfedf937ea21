// Stand-in for the NTimeline library: the timeline keeps the annotations that its host hands it.
using System.Collections.Generic;
using NCommon;

namespace NTimeline
{
    public class CTimeline
    {
        private readonly IPlayerApi host;
        private readonly List<IAnnotation> annotations = new List<IAnnotation>();

        public CTimeline(IPlayerApi host)
        {
            this.host = host;
        }

        /// <summary>
        /// AnnotationUpdated takes the annotation held in the given container of the host, replacing
        /// the one with the same id.
        /// </summary>
        public void EventCall(TEventCall aEventCall, uint aPropertyContainer)
        {
            if (aEventCall != TEventCall.AnnotationUpdated)
            {
                return;
            }
            var annotation = host.GetProperty<CAnnotation>(TProperty.Annotation, aPropertyContainer);
            if (annotation == null)
            {
                return;
            }
            lock (annotations)
            {
                int index = annotations.FindIndex(a => ((CAnnotation)a).iId == annotation.iId);
                if (index < 0)
                {
                    annotations.Add(annotation);
                }
                else
                {
                    annotations[index] = annotation;
                }
            }
        }

        public List<IAnnotation> GetAnnotations()
        {
            lock (annotations)
            {
                return new List<IAnnotation>(annotations);
            }
        }
    }
}
