/*
 * Prints at most one warning while the shared logged flag is false, through a caller-supplied
 * delegate or through Debug.LogWarning, and skips edit mode unless asked.
 */
using UnityEngine;

namespace RootMotion
{
    public static class Warning
    {
        /// <summary>
        /// Shared by both overloads and public, so callers can clear it to allow another message.
        /// </summary>
        public static bool logged;

        public delegate void Logger(string message);

        public static void Log(string message, Logger logger, bool logInEditMode = false)
        {
            if (!logInEditMode && !Application.isPlaying)
                return;
            if (logged)
                return;

            if (logger != null)
                logger(message);

            // Set even when logger is null, so that call still uses up the single message.
            logged = true;
        }

        public static void Log(string message, Transform context, bool logInEditMode = false)
        {
            if (!logInEditMode && !Application.isPlaying)
                return;
            if (logged)
                return;

            Debug.LogWarning(message, context);

            logged = true;
        }
    }
}
