/*
 * Comment track data; JsonTrack.ToGameObject turns it into an FCommentTrack component.
 */
using System;

namespace PrilaTia.Story
{
    public class JsonCommentTrack : JsonTrack
    {
        protected override System.Type OnGetTrackType()
        {
            return typeof(FCommentTrack);
        }
    }
}
