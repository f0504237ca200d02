// Stands in for AVPro Video's MediaPlayer (RenderHeads): opens a video file, reads its length and picture size from the MP4 header (no decoding), plays it on the game clock and raises the player events.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Events;

namespace RenderHeads.Media.AVProVideo
{
	public interface IMediaControl
	{
		void Play();
		void Pause();
		void Stop();
		void Rewind();
		void Seek(float timeMs);
		float GetCurrentTimeMs();
	}

	public interface IMediaInfo
	{
		float GetDurationMs();
		int GetVideoWidth();
		int GetVideoHeight();
	}

	[Serializable]
	public class MediaPlayerEvent : UnityEvent<MediaPlayer, MediaPlayerEvent.EventType, ErrorCode>
	{
		public enum EventType { MetaDataReady, ReadyToPlay, Started, FirstFrameReady, FinishedPlaying, Closing, Error }
	}

	public class MediaPlayer : MonoBehaviour
	{
		public enum FileLocation { AbsolutePathOrURL, RelativeToProjectFolder, RelativeToStreamingAssetsFolder, RelativeToDataFolder, RelativeToPeristentDataFolder }

		public bool m_Loop;
		MediaPlayerEvent m_Events;
		Playback m_Playback;

		public MediaPlayerEvent Events { get { return m_Events ?? (m_Events = new MediaPlayerEvent()); } }
		public IMediaControl Control { get { return m_Playback; } }
		public IMediaInfo Info { get { return m_Playback; } }
		public IMediaProducer TextureProducer { get { return m_Playback; } }

		/// <summary>Opens the file at path (placed by location); false when there is no path. Load errors come as the Error event.</summary>
		public bool OpenVideoFromFile(FileLocation location, string path, bool autoPlay = true)
		{
			CloseVideo();
			if (string.IsNullOrEmpty(path))
				return false;
			m_Playback = new Playback(this);
			m_Playback.Open(GetPath(location, path), autoPlay);
			return true;
		}

		public void CloseVideo()
		{
			if (m_Playback == null)
				return;
			m_Playback = null;
			Events.Invoke(this, MediaPlayerEvent.EventType.Closing, ErrorCode.None);
		}

		static string GetPath(FileLocation location, string path)
		{
			switch (location)
			{
				case FileLocation.RelativeToProjectFolder: return Path.Combine(Path.GetDirectoryName(Application.dataPath.TrimEnd('/', '\\')) ?? "", path);
				case FileLocation.RelativeToStreamingAssetsFolder: return Path.Combine(Application.streamingAssetsPath, path);
				case FileLocation.RelativeToDataFolder: return Path.Combine(Application.dataPath, path);
				case FileLocation.RelativeToPeristentDataFolder: return Path.Combine(Application.persistentDataPath, path);
				default: return path;
			}
		}

		void Update()
		{
			if (m_Playback != null)
				m_Playback.Update();
		}

		void OnDestroy()
		{
			CloseVideo();
		}

		/// <summary>One opened video: the clock runs while playing; the events go out from Update, as the plugin's do.</summary>
		class Playback : IMediaPlayer, IMediaControl, IMediaInfo, IMediaProducer
		{
			readonly MediaPlayer mPlayer;
			float mDurationMs, mTimeMs;
			int mWidth, mHeight, mFrames;
			bool mPlaying, mStartedSent, mFirstFrameSent, mFinished;
			Texture2D mTexture;

			public Playback(MediaPlayer player) { mPlayer = player; }

			void Raise(MediaPlayerEvent.EventType et, ErrorCode code = ErrorCode.None)
			{
				if (mPlayer.m_Playback == this)
					mPlayer.Events.Invoke(mPlayer, et, code);
			}

			public void Open(string file, bool autoPlay)
			{
				// Only a file with an MP4 or MOV movie header that has a time scale opens here,
				// since nothing is decoded. The plugin opens files through the platform's video
				// decoders instead.
				if (!File.Exists(file) || !ReadHeader(File.ReadAllBytes(file)))
				{
					Debug.LogError("[AVProVideo] Failed to load " + file);
					Raise(MediaPlayerEvent.EventType.Error, ErrorCode.LoadFailed);
					return;
				}
				mTexture = new Texture2D(Math.Max(1, mWidth), Math.Max(1, mHeight)) { name = Path.GetFileName(file) };
				Raise(MediaPlayerEvent.EventType.MetaDataReady);
				Raise(MediaPlayerEvent.EventType.ReadyToPlay);
				if (autoPlay)
					Play();
			}

			/// <summary>Reads the movie length (mvhd) and the picture size (first tkhd with one) of an MP4/MOV file.</summary>
			bool ReadHeader(byte[] b)
			{
				bool found = false;
				Walk(b, 0, b.Length, ref found);
				return found;
			}

			void Walk(byte[] b, int start, int end, ref bool found)
			{
				for (int p = start; p + 8 <= end;)
				{
					long size = U32(b, p);
					string type = System.Text.Encoding.ASCII.GetString(b, p + 4, 4);
					int head = 8;
					if (size == 1 && p + 16 <= end) { size = (long)((ulong)U32(b, p + 8) << 32 | U32(b, p + 12)); head = 16; }
					else if (size == 0) size = end - p;
					if (size < head || p + size > end) return;
					int body = p + head;
					if (type == "moov" || type == "trak" || type == "mdia")
						Walk(b, body, (int)(p + size), ref found);
					else if (type == "mvhd")
					{
						bool v1 = b[body] == 1;
						uint scale = U32(b, body + (v1 ? 20 : 12));
						double dur = v1 ? (double)((ulong)U32(b, body + 24) << 32 | U32(b, body + 28)) : U32(b, body + 16);
						if (scale > 0) { mDurationMs = (float)(dur * 1000.0 / scale); found = true; }
					}
					else if (type == "tkhd" && mWidth == 0)
					{
						int at = body + (b[body] == 1 ? 88 : 76);
						if (at + 8 <= end) { mWidth = (int)(U32(b, at) >> 16); mHeight = (int)(U32(b, at + 4) >> 16); }
					}
					p += (int)size;
				}
			}

			static uint U32(byte[] b, int i) { return (uint)(b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3]); }

			public void Update()
			{
				if (!mPlaying)
					return;
				if (!mStartedSent) { mStartedSent = true; Raise(MediaPlayerEvent.EventType.Started); }
				Render();
				if (!mFirstFrameSent) { mFirstFrameSent = true; Raise(MediaPlayerEvent.EventType.FirstFrameReady); }
				mTimeMs += Time.deltaTime * 1000f;
				if (mTimeMs < mDurationMs)
					return;
				if (mPlayer.m_Loop) { mTimeMs = mDurationMs > 0f ? mTimeMs % mDurationMs : 0f; return; }
				mTimeMs = mDurationMs;
				mPlaying = false;
				mFinished = true;
				Raise(MediaPlayerEvent.EventType.FinishedPlaying);
			}

			/// <summary>A new frame of the (blank) picture.</summary>
			public void Render() { mFrames++; }

			public void Play()
			{
				if (mTexture == null)
					return;
				if (mFinished) { mFinished = false; mTimeMs = 0f; }
				mPlaying = true;
			}
			public void Pause() { mPlaying = false; }
			public void Stop() { mPlaying = false; }
			public void Rewind() { Seek(0f); }
			public void Seek(float timeMs) { mTimeMs = Mathf.Clamp(timeMs, 0f, mDurationMs); mFinished = false; }
			public float GetCurrentTimeMs() { return mTimeMs; }
			public float GetDurationMs() { return mDurationMs; }
			public int GetVideoWidth() { return mWidth; }
			public int GetVideoHeight() { return mHeight; }
			/// <summary>
			/// Gives the blank texture made at open, sized from the header, once Update has counted
			/// a frame. No picture is ever decoded into it, unlike the plugin, whose texture
			/// carries the decoded video frames.
			/// </summary>
			public Texture GetTexture() { return mFrames > 0 ? mTexture : null; }
			public int GetTextureFrameCount() { return mFrames; }
			public bool RequiresVerticalFlip() { return false; }
		}
	}
}
