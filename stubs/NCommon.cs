// Stand-in for the NCommon library: the player host's interfaces, its property containers, and the
// annotation types that the timeline and the XML parser share.
using System.Collections.Generic;

namespace NCommon
{
    public enum TProperty
    {
        Annotation,
        ConvertedInputFile,
    }

    public enum TEventCall
    {
        AnnotationUpdated,
        AnnotationRead,
        SaveFileAsSmil,
    }

    public enum TEventCallback { }

    public enum TError { }

    public enum TAnnotationCallType { }

    public enum TAVQTrackType
    {
        Audio,
    }

    public enum TAnnotationType
    {
        Annotation,
        Bookmark,
    }

    public enum TAnnotationState
    {
        AnnotationInIdle,
    }

    public class TimelineInfo { }

    public interface IAnnotation { }

    public class CAnnotation : IAnnotation
    {
        public TAVQTrackType iAVQTrackType;
        public string iData;
        public string iFilename;
        public short iGuiSlot;
        public short iId;
        public string iLabel;
        /// <summary>Length in ms.</summary>
        public int iPeriod;
        public int iSeekPosition;
        /// <summary>Start in ms.</summary>
        public int iStartPos;
        public TAnnotationState iState;
        public List<string> iSubtitles;
        public TAnnotationType iType;
    }

    public interface IPropertyContainer<TKey>
    {
        T GetProperty<T>(TKey aPropertyType);
        T GetProperty<T>(TKey aPropertyType, uint aPropContainer);
    }

    public interface IPlayerApi : IPropertyContainer<TProperty>
    {
        void EventCall(TEventCall aEventCall);
    }

    public interface IPlayerApiTimeline : IPlayerApi
    {
        List<IAnnotation> GetTimelineAnnotations();
    }

    public interface IPlayerApiXml : IPlayerApiTimeline { }

    /// <summary>
    /// Numbered sets of properties. Container 0 always exists; GetPropertyContainer hands out a new one.
    /// </summary>
    public class PropertyContainer<TKey>
    {
        private readonly Dictionary<uint, Dictionary<TKey, object>> containers = new Dictionary<uint, Dictionary<TKey, object>>();
        private uint lastContainer;

        public PropertyContainer()
        {
            containers[0] = new Dictionary<TKey, object>();
        }

        public uint GetPropertyContainer()
        {
            lock (containers)
            {
                containers[++lastContainer] = new Dictionary<TKey, object>();
                return lastContainer;
            }
        }

        public void SetProperty<T>(TKey aPropertyType, T aValue, uint aPropContainer)
        {
            lock (containers)
            {
                containers[aPropContainer][aPropertyType] = aValue;
            }
        }

        /// <summary>The property's value, or the type's default where the container lacks it.</summary>
        public T GetProperty<T>(TKey aPropertyType, uint aPropContainer)
        {
            T value = default(T);
            TryGetProperty(aPropertyType, aPropContainer, ref value);
            return value;
        }

        public bool TryGetProperty<T>(TKey aPropertyType, uint aPropContainer, ref T aOutValue)
        {
            lock (containers)
            {
                Dictionary<TKey, object> container;
                object value;
                if (!containers.TryGetValue(aPropContainer, out container) || !container.TryGetValue(aPropertyType, out value) || !(value is T))
                {
                    return false;
                }
                aOutValue = (T)value;
                return true;
            }
        }
    }
}
