/*
 * Story component for effects, with no behavior of its own beyond serializing through JsonEffect
 * and supplying a default display name.
 */
using UnityEngine;
using System;

namespace PrilaTia.Story
{
    public class StoryEffect : StoryComponent
    {
        #region IStoryJsonSerializable
        protected override Type JsonType
        {
            get
            {
                return typeof(JsonEffect);
            }
        }

        #endregion

        public override string DefaultName
        {
            get
            {
                return "特效";
            }
        }

    }
}
