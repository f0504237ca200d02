/*
 * String constants naming the config and GUI log categories.
 */
using UnityEngine;

namespace PelvaVio
{
    class LogType
    {
        public const string CONFIG = "Config";
        public const string GUI = "Gui";
    }
}
