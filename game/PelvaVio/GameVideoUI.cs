/*
 * Shows video inside a UI element by pairing its DisplayUGUI with a MediaPlayer on a separate
 * object, created on demand and kept across scene loads. GenerateObj builds that object once and
 * binds it to the display. OpenVideoFromFile and PlayCG load or replay a file, and the control
 * methods forward to the player or log when it is missing. Player events are filtered to this
 * instance's player and passed to an optional int callback. Clear destroys the player object and
 * unbinds it; a later OpenVideoFromFile creates a new one.
 */
using System;
using UnityEngine;
using RenderHeads.Media.AVProVideo;
using UnityEngine.Events;

namespace PelvaVio
{
    public class GameVideoUI : GameUIComponent
    {
        /// <summary>
        /// DisplayUGUI taken from this object; GenerateObj points it at mMP.
        /// </summary>
        protected DisplayUGUI mVideoUI;
        protected MediaPlayer mMP;
        /// <summary>
        /// Holder object for the player. Clear destroys it and Dispose does not.
        /// </summary>
        protected GameObject mGameObj;

        /// <summary>
        /// Static counter shared by all instances, so each player object gets a distinct name
        /// (AVProVideoObj1, AVProVideoObj2, ...).
        /// </summary>
        private static int Index = 1;

        private bool mIsCG = true;
        private string mCurrentPath = string.Empty;

        private Action<int> mEventCallBack;

        private UnityAction PlayCGEnd;

        protected override void OnInit()
        {
            base.OnInit();

            GenerateObj();
        }

        /// <summary>
        /// Does nothing while mGameObj exists, so calling it before each open is harmless.
        /// </summary>
        private void GenerateObj()
        {
            if (mGameObj == null)
            {
                mGameObj = new GameObject("AVProVideoObj" + Index++);
                GameObject.DontDestroyOnLoad(mGameObj);

                mMP = mGameObj.AddComponent<MediaPlayer>();
                // Every event from this player goes to OnMediaEventHandler, which filters by
                // sender.
                mMP.Events.AddListener(OnMediaEventHandler);

                mVideoUI = this.GetComponent<DisplayUGUI>();
                // The display is bound, and its material replaced, only when it has no player yet.
                // After Clear nulls the reference, the next call binds the new player again.
                if (mVideoUI._mediaPlayer == null)
                {
                    mVideoUI._mediaPlayer = mMP;

                    mVideoUI.material = Resources.Load<Material>(@"shader/UI/UI-SnapshotGammaCorr");
                }
            }
        }

        /// <summary>
        /// Events from any player other than mMP are ignored. Error events are logged with their
        /// code, and every accepted event is sent to mEventCallBack as the integer value of its
        /// event type.
        /// </summary>
        private void OnMediaEventHandler(MediaPlayer mp, MediaPlayerEvent.EventType et, ErrorCode errorCode)
        {
            if (mp != mMP)
            {
                return;
            }

            switch (et)
            {
                case MediaPlayerEvent.EventType.MetaDataReady:
                    break;
                case MediaPlayerEvent.EventType.ReadyToPlay:
                    break;
                case MediaPlayerEvent.EventType.Started:
                    break;
                case MediaPlayerEvent.EventType.FirstFrameReady:
                    break;
                case MediaPlayerEvent.EventType.FinishedPlaying:
                    break;
                case MediaPlayerEvent.EventType.Closing:
                    break;
                case MediaPlayerEvent.EventType.Error:
                    {
                        Debug.Log("MediaPlayer Play ErrorCode:" + errorCode);
                    }
                    break;
                default:
                    break;
            }

            if (mEventCallBack != null)
            {
                Debug.Log("OnMediaEventHandler et = " + et);
                mEventCallBack(((int)et));
            }
        }

        /// <summary>
        /// Holds only one callback; a new call replaces the old one.
        /// </summary>
        public void SetEventCallBack(Action<int> fun)
        {
            mEventCallBack = fun;
        }

        /// <summary>
        /// Removes the callbacks but keeps the player object; Clear is what destroys it.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();

            mEventCallBack = null;
            PlayCGEnd = null;
        }

        public void SetNativeSize()
        {
            if (mVideoUI)
            {
                mVideoUI.SetNativeSize();
            }
        }

        public void SetEventPlayCGEnd(UnityAction callback)
        {
            PlayCGEnd = callback;
        }

        /// <summary>
        /// Same as OpenVideoFromFile with isCG set to true.
        /// </summary>
        public void PlayCG(MediaPlayer.FileLocation location, string path, bool autoPlay = true)
        {
            OpenVideoFromFile(location, path, autoPlay, true);
        }

        /// <summary>
        /// Rebuilds the player first if Clear destroyed it. Opening the path that was last opened
        /// does not reload it: the player plays only when autoPlay is true, and the method returns
        /// true.
        /// </summary>
        public bool OpenVideoFromFile(MediaPlayer.FileLocation location, string path, bool autoPlay = true, bool isCG = false)
        {
            mIsCG = isCG;

            GenerateObj();
            // The Unity object check treats a destroyed player the same as null.
            if (mMP)
            {
                if (mCurrentPath != path)
                {
                    mCurrentPath = path;
                    // The path is recorded before the open, so whatever the open returns, a later
                    // call with the same path takes the replay branch.
                    return mMP.OpenVideoFromFile(location, path, autoPlay);
                }
                else
                {
                    if (autoPlay)
                    {
                        mMP.Control.Play();
                    }

                    return true;
                }
            }
            else
            {
                Debug.Log("MediaPlayer in GameVideoUI has been Release or Not Generate!!!");
                return false;
            }
        }

        /// <summary>
        /// Play, Pause, Stop, Rewind and Seek do not call GenerateObj, so after Clear they only log
        /// until a file is opened again.
        /// </summary>
        public void Play()
        {
            if (mMP)
            {
                mMP.Control.Play();
            }
            else
            {
                Debug.Log("MediaPlayer in GameVideoUI has been Release or Not Generate!!!");
            }
        }

        public void Pause()
        {
            if (mMP)
            {
                mMP.Control.Pause();
            }
            else
            {
                Debug.Log("MediaPlayer in GameVideoUI has been Release or Not Generate!!!");
            }
        }

        public void Stop()
        {
            if (mMP)
            {
                mMP.Control.Stop();
            }
            else
            {
                Debug.Log("MediaPlayer in GameVideoUI has been Release or Not Generate!!!");
            }
        }

        public void Rewind()
        {
            if (mMP)
            {
                mMP.Control.Rewind();
            }
            else
            {
                Debug.Log("MediaPlayer in GameVideoUI has been Release or Not Generate!!!");
            }
        }

        /// <summary>
        /// The time is in milliseconds and goes straight to the player's Seek.
        /// </summary>
        public void Seek(float timeMs)
        {
            if (mMP)
            {
                mMP.Control.Seek(timeMs);
            }
            else
            {
                Debug.Log("MediaPlayer in GameVideoUI has been Release or Not Generate!!!");
            }
        }

        /// <summary>
        /// Returns 0 when there is no player, which is the same value as the start of a video.
        /// </summary>
        public float GetCurrentTimeMs()
        {
            if (mMP)
            {
                return mMP.Control.GetCurrentTimeMs();
            }
            else
            {
                Debug.Log("MediaPlayer in GameVideoUI has been Release or Not Generate!!!");
                return 0;
            }
        }

        public float GetDurationMs()
        {
            if (mMP)
            {
                return mMP.Info.GetDurationMs();
            }
            else
            {
                Debug.Log("MediaPlayer in GameVideoUI has been Release or Not Generate!!!");
                return 0;
            }
        }

        /// <summary>
        /// Removes the listeners before dropping the player so the destroyed player sends no more
        /// events here.
        /// </summary>
        public void Clear()
        {
            if (mMP != null)
            {
                mMP.Events.RemoveAllListeners();
                mMP = null;
            }

            if (mGameObj != null)
            {
                GameObject.Destroy(mGameObj);
                mGameObj = null;
            }

            // Unbinding the display lets the next GenerateObj bind a new player.
            mVideoUI._mediaPlayer = null;

            // Resetting the path makes the next open load the file again.
            mCurrentPath = string.Empty;
        }
    }
}
