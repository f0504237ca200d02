/*
 * On Start, plays a fullscreen movie with hidden controls, waits two end-of-frame yields, invokes
 * OnMovieEnd if a handler is set, then destroys this component.
 */
using System.Collections;
using UnityEngine;

public class VideoPlayerOld : MonoBehaviour
{
    /// <summary>
    /// Static, so one handler list is shared by every instance; both playVideo and stopVideo invoke
    /// it.
    /// </summary>
    public static System.Action OnMovieEnd;

    // Use this for initialization
    private void Start()
    {
        StartCoroutine(playVideo());
    }

    private IEnumerator playVideo()
    {

        const string openFlag = "OPEN_VIDEO";
        int flag = 0;

        Handheld.PlayFullScreenMovie("Open.mp4", Color.black, FullScreenMovieControlMode.Hidden);

        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        executeOnEnd();
        Destroy(this);
    }

    public void stopVideo()
    {
        executeOnEnd();
        Destroy(this);
    }

    private void executeOnEnd()
    {
        if(null != OnMovieEnd)
        {
            OnMovieEnd();
        }
    }
}
