/*
 * Turns a JSON story string into a JsonStory. It reads the version from the text and returns null
 * for versions newer than StoryModule.Version. Matching versions are parsed directly, and older
 * ones pass through the upgrader chain first. Upgraders run in list order and each run raises the
 * current version, so the list must stay sorted from oldest to newest.
 */
using MUEngine;
using MUHelper;
using System;
using System.Collections.Generic;
using System.IO;

namespace PrilaTia.Story
{
    static class SerializeService
    {
        private static List<IStoryUpgrader> upgraders;
        static SerializeService()
        {
            upgraders = new List<IStoryUpgrader>();
            upgraders.Add(new StoryUpgrader_0_2());
            upgraders.Add(new StoryUpgrader_1_0());
        }

        public static JsonStory Unserialize(string jsonString)
        {
            var jsonVersion = GetVersion(jsonString);
            if (jsonVersion > StoryModule.Version)
            {
                return null;
            }

            if (jsonVersion == StoryModule.Version)
            {
                return StoryModule.ClientProxy.UnserializeJson<JsonStory>(jsonString);
            }
            else
            {
                var upgradedJsonString = UpgradeJsonString(jsonString, jsonVersion);
                return StoryModule.ClientProxy.UnserializeJson<JsonStory>(upgradedJsonString);
            }
        }

        private static System.Version GetVersion(string jsonString)
        {
            // If no version line appears in the first 200 lines, 100.0.0 is returned and compared
            // with StoryModule.Version like any parsed value.
            System.Version result = new System.Version("100.0.0");
            StringReader reader = new StringReader(jsonString);
            for (int i = 0; i < 200; i++)
            {
                string line = reader.ReadLine();
                if (line == null)
                {
                    break;
                }
                if (line.Contains("\"Version\" : \""))
                {
                    return new System.Version(line.Trim().Replace("\"Version\" : \"", "").Replace(",", "").Replace("\"", ""));
                }
            }
            return result;
        }

        private static string UpgradeJsonString(string jsonString, System.Version jsonVer)
        {
            var result = jsonString;
            var currVer = jsonVer;

            for (int i = 0; i < upgraders.Count; i++)
            {
                var upgrader = upgraders[i];
                if (upgrader.UpgraderVersion > currVer)
                {
                    result = upgrader.Upgrade(result);
                    currVer = upgrader.UpgraderVersion;
                }
            }

            return result;
        }
    }
}
