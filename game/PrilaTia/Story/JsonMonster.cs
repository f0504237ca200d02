/*
 * A scene actor description that carries a MonsterSN and restores with the StoryMonster component.
 */
using System;

namespace PrilaTia.Story
{
    internal class JsonMonster : JsonSceneActor
    {
        public JsonMonster()
        {
        }

        public int MonsterSN { get; set; }

        protected override Type ComponentType
        {
            get { return typeof(StoryMonster); }
        }
    }
}
