/*
 * Renderer track data that JsonTrack.ToGameObject turns into an FRendererTrack component.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonRendererTrack : JsonTrack
    {
        protected override System.Type OnGetTrackType()
        {
            return typeof(FRendererTrack);
        }
    }
}
