/*
 * Rewrites story JSON text for the version this upgrader reports.
 */
using System;

namespace PrilaTia.Story
{
    interface IStoryUpgrader
    {
        Version UpgraderVersion { get; }

        string Upgrade(string jsonString);
    }
}
