namespace PelvaVio
{
    /// <summary>
    /// The footstep sounds by ground (filled from Lua's table): each row has the ground flag and
    /// the sound names of a hero on foot and of a mount.
    /// </summary>
    public class StepSoundTable
    {
        class Row
        {
            public int flag;
            public string heroSounds;
            public string mountSounds;
        }

        static StepSoundTable instance;
        public static StepSoundTable Instance { get { return instance ?? (instance = new StepSoundTable()); } }

        Row[] rows = new Row[0];

        /// <summary>Makes the table rowCnt rows long (empty rows).</summary>
        public void SetRowCnt(int rowCnt)
        {
            rows = new Row[rowCnt];
        }

        public void SetRowData(int idx, int flag, string heroSoundNames, string mountSoundNames)
        {
            rows[idx] = new Row { flag = flag, heroSounds = heroSoundNames, mountSounds = mountSoundNames };
        }
    }
}
