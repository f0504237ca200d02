/*
 * Toggles two arrow objects to show which way the ScrollRect on this GameObject can still scroll.
 * OnEnable runs ResetFunc, which caches the ScrollRect and its RectTransform, routes value changes
 * to change and sets the arrows once; CheckStartArrow is also added to Common.NextFrameExecute.
 * Both arrows hide when the content is no larger than the viewport, and when disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using PelvaVio.Events;

public class ScrollViewArrow : MonoBehaviour
{
    public Transform mLeftArrow;
    public Transform mRightArrow;
    ScrollRect scrollView;
    RectTransform mScrollRect;
      void OnEnable()
    {
          ResetFunc();
        Common.NextFrameExecute += CheckStartArrow;
    }

    void OnDisable()
    {
        SetLeftArrowVisible(false);
        SetRightArrowVisible(false);
    }

    void ResetFunc()
    {
        if (scrollView == null)
        {
            scrollView = gameObject.GetComponent<ScrollRect>();
            mScrollRect = scrollView.GetComponent<RectTransform>();     
        }
        if (scrollView != null)
        {
            // A fresh event drops every earlier listener, including any set in the Inspector, so
            // change is the only one left.
            scrollView.onValueChanged = new ScrollRect.ScrollRectEvent();
            scrollView.onValueChanged.RemoveListener(change);
            scrollView.onValueChanged.AddListener(change);
        }
        CheckStartArrow();
    }

    public void CheckStartArrow()
    {
        if (null == scrollView) { return; }
        // Works from raw anchoredPosition, not normalized position; any ScrollRect that is not
        // horizontal takes the vertical branch here, even if vertical is off.
        if (scrollView.horizontal)
        {
            SetLeftArrowVisible(true);
            SetRightArrowVisible(true);

            if (CheckHorizontalFull() == false)
            {


                SetLeftArrowVisible(false);
                SetRightArrowVisible(false);
                return;
            }

            // Within 1 unit of the start hides the left arrow; with content 800 wide, an x above
            // 799 hides the right one.
            if (scrollView.content.anchoredPosition.x < 1.0f)
            {
                SetLeftArrowVisible(false);
            }
            else if (scrollView.content.anchoredPosition.x > scrollView.content.rect.width - 1.0f)
            {
                SetRightArrowVisible(false);
            }
        }
        else
        {
            SetLeftArrowVisible(true);
            SetRightArrowVisible(true);

            if (CheckVerticalFull() == false)
            {


                SetLeftArrowVisible(false);
                SetRightArrowVisible(false);
                return;
            }

            if (scrollView.content.anchoredPosition.y < 1.0f)
            {
                SetLeftArrowVisible(false);
            }
            else if (scrollView.content.anchoredPosition.y > scrollView.content.rect.height - 1.0f)
            {
                SetRightArrowVisible(false);
            }
        }
    }

    /// <summary>
    /// Receives the normalized scroll position, 0 to 1 on each axis.
    /// </summary>
    void change(Vector2 dd)
    {
        if (scrollView.horizontal)
        {
            SetLeftArrowVisible(true);
            SetRightArrowVisible(true);
            if (CheckHorizontalFull() == false)
            {
                SetLeftArrowVisible(false);
                SetRightArrowVisible(false);
                return;
            }
            // A value of 0.005 hides the left arrow, 0.995 the right.
            if (dd.x < 0.01)
            {
                SetLeftArrowVisible(false);
            }
            else if (dd.x > 0.99)
            {
                SetRightArrowVisible(false);
            }
        }
        else if (scrollView.vertical)
        {
            SetLeftArrowVisible(true);
            SetRightArrowVisible(true);
            if (CheckVerticalFull() == false)
            {

                SetLeftArrowVisible(false);
                SetRightArrowVisible(false);
                return;
            }
            // Normalized y of 0 is the bottom, so the right arrow hides there; at 1, the top, the
            // left arrow hides, so left acts as the upper arrow.
            if (dd.y < 0.01)
            {
                SetRightArrowVisible(false);
            }
            else if (dd.y > 0.99)
            {
                SetLeftArrowVisible(false);
            }
        }
    }

    public void OnDrag()
    {
      
    }

    public void OnDragStart(GameObject go ,Vector2 delta)
    {
        
    }

    public void OnDragEnd(GameObject go, Vector2 delta)
    {
      
    }

    /// <summary>
    /// Runs after OnEnable, so it repeats the lookup ResetFunc already did.
    /// </summary>
    void Start()
    {
        scrollView = GetComponent<ScrollRect>();
    }

    private bool CheckHorizontalFull()
    {
        // Equal sizes count as full, so a 400-wide content in a 400-wide viewport keeps the
        // arrows.
        if (mScrollRect.rect.width > scrollView.content.rect.width)
        {
            return false;
        }
        return true;
    }
    private bool CheckVerticalFull()
    {
        if (mScrollRect.rect.height > scrollView.content.rect.height)
        {
            return false;
        }
        return true;
    }
    private void SetLeftArrowVisible(bool value)
    {
        if (null != mLeftArrow)
        {
            mLeftArrow.gameObject.SetActive(value);
        }
    }
    private void SetRightArrowVisible(bool value)
    {
        if (null != mRightArrow)
        {
            mRightArrow.gameObject.SetActive(value);
        }
    }
}
