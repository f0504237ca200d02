/*
 * Enums for video playback errors, platforms and stereo layouts; Platform.Count is 7, the number
 * of members listed before it, and Unknown is 100.
 */
using UnityEngine;

namespace RenderHeads.Media.AVProVideo
{
	public enum ErrorCode
    {
        None = 0,
        LoadFailed = 100,
    }

    public enum Platform
    {
        Windows,
        MacOSX,
        iOS,
        tvOS,
        Android,
        WindowsPhone,
        WindowsUWP,
        Count,
        Unknown = 100,
    }

    public enum StereoPacking
    {
        None = 0,
        TopBottom = 1,
        LeftRight = 2,
    }
}
