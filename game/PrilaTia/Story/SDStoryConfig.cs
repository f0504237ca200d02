/*
 * A story configuration that always requests terrain loading. By default it hides the hero, NPCs
 * and others, and it is not a background story. GetCameraFinalState computes where the follow
 * camera ends up. Without a hero it falls back to the base result. Otherwise it orbits the look-at
 * point using the camera radius, angle and height, then aims at that point plus the camera offset.
 */
using LuaInterface;
using MUEngine;
using PelvaVio;
using UnityEngine;

namespace PrilaTia.Story
{
    public class SDStoryConfig : StoryConfig
    {
        public LuaTable RefLuaTable;

        public SDStoryConfig()
        {
            IsBackground = false;
            HideHero = true;
            HideOthers = true;
            HideNPC = true;
        }

        public bool IsBackground { get; set; }

        //需要配置场景
        public override bool NeedLoadTerrain
        {
            get { return true; }
        }

        public bool HideHero { get; set; }

        public bool HideNPC { get; set; }

        public bool HideOthers { get; set; }

        public static SDStoryConfig CreateDefault()
        {
            return new SDStoryConfig();
        }

        public override bool GetCameraFinalState(out Vector3 finalPosition, out Vector3 finalRotation)
        {
            var hero = StoryModule.ClientProxy.GetHero();
            if (hero == null)
            {
                return base.GetCameraFinalState(out finalPosition, out finalRotation);
            }

            Vector3 lookAtPosition;
            if (MURoot.MUCamera.LookAtTarget == hero || MURoot.MUCamera.LookAtTarget == null)
            {
                // When the camera follows the hero or nothing, a configured HeroPos replaces the
                // hero's live position.
                lookAtPosition = (SetHeroPos == true) ? HeroPos : hero.Position;
            }
            else
            {
                lookAtPosition = MURoot.MUCamera.LookAtTarget.Position;
            }

            // Mathf.Sin and Mathf.Cos take radians. For example, radius 10 and angle 0 give x 0
            // and z 10, so the camera sits 10 units along +z.
            var mX = MURoot.MUCamera.Radius * Mathf.Sin(MURoot.MUCamera.Angle);
            var mZ = MURoot.MUCamera.Radius * Mathf.Cos(MURoot.MUCamera.Angle);
            var mPos = new Vector3(mX, MURoot.MUCamera.Y, mZ);

            finalPosition = lookAtPosition + mPos;
            var lookPos = lookAtPosition + MURoot.MUCamera.Offset;
            // eulerAngles gives the rotation in degrees, with the camera's up kept toward world
            // up.
            finalRotation = Quaternion.LookRotation(lookPos - finalPosition, Vector3.up).eulerAngles;
            return true;
        }
    }
}
