/*
 * A key frame of DofParam values that saves itself as a JsonKeyFrameDofParam.
 */
namespace PrilaTia.Story
{
    public class FKeyFrameDoFParam : FKeyFrame<DofParam>
    {
        public override JsonKeyFrame ToJsonKeyFrame()
        {
            return new JsonKeyFrameDofParam(this);
        }
    }
}
