namespace PrilaTia.Story
{
    /// <summary>
    /// The scene's day/night colours, kept across a story that changes them.
    /// </summary>
    internal class DayAndNightRecord : BaseRecord
    {
        private FDayAndNightParam origin;

        public override bool CheckNeedSave(MUStory story)
        {
            return story.CheckHasEvent(typeof(FDayAndNightEvent), typeof(StoryEffect));
        }

        protected override bool OnSave()
        {
            origin = FDayAndNightParam.Create();
            return true;
        }

        protected override void OnResume()
        {
            origin.Apply();
        }
    }
}
