/*
 * Track data for keyframe animation. Each class maps to one runtime track type through
 * OnGetTrackType, which JsonTrack.ToGameObject uses to add the component. The camera and actor
 * classes derive from JsonKeyFrameTrack but override the method outright, so none of them falls
 * back to FKeyFrameTrack, and none adds fields of its own. A track stored as the base
 * JsonKeyFrameTrack becomes a plain FKeyFrameTrack.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonKeyFrameTrack : JsonTrack
    {
        protected override System.Type OnGetTrackType()
        {
            return typeof(FKeyFrameTrack);
        }
    }

    public class JsonCameraPositionTrack : JsonKeyFrameTrack
    {
        protected override System.Type OnGetTrackType()
        {
            return typeof(FCameraPositionTrack);
        }
    }

    public class JsonCameraRotationTrack : JsonKeyFrameTrack
    {
        protected override System.Type OnGetTrackType()
        {
            return typeof(FCameraRotationTrack);
        }
    }

    public class JsonCameraPositionRotationTrack : JsonKeyFrameTrack
    {
        protected override System.Type OnGetTrackType()
        {
            return typeof(FCameraPositionRotationTrack);
        }
    }

    public class JsonCameraFovTrack :JsonKeyFrameTrack
    {
        protected override System.Type OnGetTrackType()
        {
            return typeof(FCameraFovTrack);
        }
    }

    public class JsonActorPositionTrack : JsonKeyFrameTrack
    {
        protected override System.Type OnGetTrackType()
        {
            return typeof(FActorPositionTrack);
        }
    }

    public class JsonActorScaleTrack : JsonKeyFrameTrack
    {
        protected override System.Type OnGetTrackType()
        {
            return typeof(FActorScaleTrack);
        }
    }

    public class JsonActorRotationTrack : JsonKeyFrameTrack
    {
        protected override System.Type OnGetTrackType()
        {
            return typeof(FActorRotationTrack);
        }
    }
}
