using System;
using MUEngine;
using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Puts the game's hero where the story leaves it (the config's HeroPos and HeroDir) at the
    /// event's start, rather than at the end of the story. A skip still applies it.
    /// </summary>
    [FEvent(typeof(StoryPlayback), "主角设为结束状态", 40)]
    public class FHeroSetToFinalStateEvent : FEvent
    {
        protected override void SetDefaultValues()
        {
            TriggerOnSkip = true;
        }

        protected override void OnTrigger(float timeSinceTrigger)
        {
            MUActorEntity hero = StoryModule.ClientProxy.GetHero();
            StoryConfig config = OwnerStory.Config;
            if (hero == null || config == null)
            {
                return;
            }
            if (config.SetHeroPos)
            {
                hero.Position = config.HeroPos;
            }
            if (config.HeroDir > 0.0f)
            {
                hero.Rotation = Quaternion.Euler(0.0f, config.HeroDir, 0.0f);
            }
        }

        protected override Type OnGetJsonEventType()
        {
            return typeof(JsonHeroSetToFinalStateEvent);
        }
    }
}
