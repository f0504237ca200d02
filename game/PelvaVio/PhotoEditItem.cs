using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace PelvaVio
{
    /// <summary>
    /// A text sticker of GamePhotoEdit: a picture with an input field, and an edit frame with a
    /// close button. Clicking the sticker opens its edit frame (onShow); the close button removes
    /// it (onClose, then the object is destroyed).
    /// </summary>
    public class PhotoEditItem : MonoBehaviour, IPointerClickHandler
    {
        public Image image;
        public InputField input;
        public GameObject editFrame;
        public Button closeButton;

        public Action<PhotoEditItem> onClose;
        public Action<PhotoEditItem> onShow;

        void Awake()
        {
            if (input == null)
                input = GetComponentInChildren<InputField>(true);
            if (closeButton != null)
                closeButton.onClick.AddListener(Close);
        }

        /// <summary>Shows the picture named imgName (loaded through the resource manager).</summary>
        public void SetImageRes(string imgName)
        {
            ImageLoader loader = ImageLoader.GetOrAddImageLoader(image);
            if (loader == null)
                return;
            loader.ImageName = imgName;
            loader.Reload();
        }

        public void ShowEdit(bool show)
        {
            if (editFrame != null)
                editFrame.SetActive(show);
        }

        public bool IsShowEdit()
        {
            return editFrame != null && editFrame.activeSelf;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            ShowEdit(true);
            if (onShow != null)
                onShow(this);
        }

        void Close()
        {
            if (onClose != null)
                onClose(this);
            Destroy(gameObject);
        }
    }
}
