/*
 * A fog keyframe that turns itself into JSON by building a JsonKeyFrameFog from itself.
 */
namespace PrilaTia.Story
{
    public class FKeyFrameFog : FKeyFrame<FFogParam>
    {
        public FKeyFrameFog()
        {
        }

        public override JsonKeyFrame ToJsonKeyFrame()
        {
            return new JsonKeyFrameFog(this);
        }
    }
}
