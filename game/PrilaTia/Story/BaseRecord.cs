/*
 * Saves a piece of game state before a story plays and restores it afterwards. Save sets
 * HasRecorded only when OnSave reports success, and Resume calls OnResume only while that flag is
 * set.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public abstract class BaseRecord
    {
        public bool HasRecorded { get; private set; }

        public virtual bool CheckNeedSave(MUStory story)
        {
            return true;
        }

        /// <summary>
        /// Don't call
        /// </summary>
        public void Save()
        {
            if (OnSave())
            {
                HasRecorded = true;
            }
        }
        protected abstract bool OnSave();

        /// <summary>
        /// Don't call
        /// </summary>
        public void Resume()
        {
            if (HasRecorded)
            {
                OnResume();

                // Clearing the flag makes a second Resume a no-op until another Save succeeds.
                HasRecorded = false;
            }
        }
        protected abstract void OnResume();
    }
}
