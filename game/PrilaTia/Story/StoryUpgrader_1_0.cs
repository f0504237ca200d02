using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace PrilaTia.Story
{
    class StoryUpgrader_1_0 : IStoryUpgrader
    {
        // 是否已初始化。
        private bool hasInitialized;

        private const string oldAssemblyName = "Assembly-CSharp, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null";
        private const string newAssemblyName = "PrilaTia, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";

        public Version UpgraderVersion
        {
            get
            {
                return new Version("1.0.0.0");
            }
        }

        /// <summary>
        /// Moves types to the PrilaTia.Story namespace, then rewrites assembly names only up to the
        /// first line that holds a closing brace.
        /// </summary>
        public string Upgrade(string jsonString)
        {
            this.Initialize();
            // The text is split on Environment.NewLine with empty entries removed, so blank lines
            // vanish and every kept line is written back with AppendLine.
            var lineSeparator = new string[] { Environment.NewLine };
            var strArr = jsonString.Replace("PelvaVio.Story.", "PrilaTia.Story.").Split(lineSeparator, StringSplitOptions.RemoveEmptyEntries);
            bool writeDirectly = false;
            StringBuilder stringBuilder = new StringBuilder();

            for (int i = 0; i < strArr.Length; i++)
            {
                var currLine = strArr[i];

                if (writeDirectly)
                {
                    stringBuilder.AppendLine(currLine);
                }
                else
                {
                    // The line holding the first closing brace is itself written unchanged, and
                    // writeDirectly stays true from then on.
                    if (currLine.Contains("}"))
                    {
                        writeDirectly = true;
                        stringBuilder.AppendLine(currLine);
                        continue;
                    }

                    // A line is rewritten when it contains any collected type name as a substring;
                    // for example, a line naming JsonActorElement also contains JsonActor.
                    if(this.CheckNeedChangeAssembly(currLine))
                    {
                        currLine = currLine.Replace(oldAssemblyName, newAssemblyName);
                    }
                    stringBuilder.AppendLine(currLine);
                }
            }

            return stringBuilder.ToString();
        }

        private void Initialize()
        {
            if (this.hasInitialized)
            {
                return;
            }

            var allTypes = MUUtility.GetAllTypes();
            
            for (int i = 0; i < allTypes.Count; i++)
            {
                var type = allTypes[i];

                // IsSubclassOf leaves out JsonObject itself, and only the short Name is kept,
                // without its namespace.
                if (type.IsSubclassOf(typeof(JsonObject)))
                {
                    this.allStoryTypeNames.Add(type.Name);
                }
            }

            this.hasInitialized = true;
        }

        private bool CheckNeedChangeAssembly(string line)
        {
            if (string.IsNullOrEmpty(line))
            {
                return false;
            }
            for (int i = 0; i < this.allStoryTypeNames.Count; i++)
            {
                if (line.Contains(this.allStoryTypeNames[i]))
                {
                    return true;
                }
            }
            return false;
        }

        private List<string> allStoryTypeNames = new List<string>();
    }
}
