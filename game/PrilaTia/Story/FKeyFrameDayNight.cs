/*
 * A day/night keyframe that turns itself into JSON by wrapping itself in a JsonKeyFrameDayNight.
 */
namespace PrilaTia.Story
{
    public class FKeyFrameDayNight : FKeyFrame<FDayAndNightParam>
    {
        public FKeyFrameDayNight()
        {
        }

        public override JsonKeyFrame ToJsonKeyFrame()
        {
            return new JsonKeyFrameDayNight(this);
        }
    }
}
