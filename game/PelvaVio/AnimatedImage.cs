using UnityEngine;
using UnityEngine.UI;

namespace PelvaVio
{
    /// <summary>
    /// Plays a frame animation on the Image of its object: the sprites in turn, frameRate a second,
    /// looping or stopping on the last one.
    /// </summary>
    [RequireComponent(typeof(Image))]
    public class AnimatedImage : MonoBehaviour
    {
        public Sprite[] sprites;
        public float frameRate = 10f;
        public bool loop = true;

        Image mImage;
        float mTime;
        int mFrame = -1;

        void Awake()
        {
            mImage = GetComponent<Image>();
        }

        /// <summary>Starts the animation again from its first frame.</summary>
        public void ResetData()
        {
            mTime = 0f;
            mFrame = -1;
            ShowFrame(0);
        }

        void Update()
        {
            if (sprites == null || sprites.Length == 0 || frameRate <= 0f)
                return;
            mTime += Time.deltaTime;
            int frame = (int)(mTime * frameRate);
            frame = loop ? frame % sprites.Length : Mathf.Min(frame, sprites.Length - 1);
            ShowFrame(frame);
        }

        void ShowFrame(int frame)
        {
            if (frame == mFrame || sprites == null || frame >= sprites.Length || mImage == null)
                return;
            mFrame = frame;
            mImage.sprite = sprites[frame];
        }
    }
}
