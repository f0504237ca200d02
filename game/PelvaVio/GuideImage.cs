/*
 * Draws a tutorial spotlight mask over the canvas that shrinks onto a target RectTransform. Start
 * swaps in the GuideTexture shader and sets _Center to the target's centre in canvas-local
 * coordinates. It starts the sliders at the farthest canvas-corner distances and registers
 * OnUpdate with TimerMod. OnUpdate smooth-damps _SliderX/_SliderY toward half the target's size
 * and reports state to the callback. ToEnd jumps straight to the final size, and Over restores the
 * original material and stops the timer.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace PelvaVio
{
public class GuideImage : GameImage
{
    protected Material material;
    protected RectTransform target;
    float offsetX;
    float offsetY;
    float currentX;
    float currentY;
    bool doing = false;
    int state;
    Action<int> callback;
    protected Material defalutMaterial;
    Vector3[] corners = new Vector3[4];

    protected override void OnInit()
    {
        base.OnInit();
        // Kept so Over can restore the Image's own material.
        defalutMaterial = this.GetComponent<Image>().material;
    }

    private Canvas mCanvas;

    public Canvas Canvas
    {
        get
        {
            // Looked up lazily on this object, then its parent, and cached after the first hit.
            if (mCanvas == null)
            {
                mCanvas = gameObject.GetComponent<Canvas>();
                if (mCanvas == null && gameObject.transform.parent != null)
                {
                    mCanvas = gameObject.transform.parent.GetComponent<Canvas>();
                }
            }

            return mCanvas;
        }
    }

    public void Start(RectTransform rect, Action<int> callback = null)
    {
        target = rect;
        this.callback = callback;
        doing = true;
        if (material == null)
        {
            material = new Material(Shader.Find("GOE/Effect/GuideTexture"));
        }

        this.GetComponent<Image>().material = material;

        rect.GetWorldCorners(corners);

        offsetX = rect.rect.size.x / 2;
        offsetY = rect.rect.size.y / 2;

        Vector3 pos = RectTransformUtility.WorldToScreenPoint(GameUIComponent.UICamera, rect.position);

        // Moves the point from the pivot to the rect centre. Width 200 with pivot.x 0 adds 100,
        // and pivot 0.5 leaves it unchanged.
        pos.x = pos.x - rect.pivot.x * rect.rect.size.x + offsetX;
        pos.y = pos.y - rect.pivot.y * rect.rect.size.y + offsetY;

        Vector2 pt = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(Canvas.transform as RectTransform, pos, GameUIComponent.UICamera, out pt);

        pos = new Vector4(pt.x, pt.y, 0, 0);
        material.SetVector("_Center", pos);

        (Canvas.transform as RectTransform).GetWorldCorners(corners);
        // GetWorldCorners fills bottom-left, top-left, top-right, bottom-right. Even indices
        // (diagonal BL, TR) drive currentX and odd ones drive currentY, each keeping the largest
        // distance.
        for (int i = 0; i < corners.Length; i++)
        {
            if (i % 2 == 0)
            {
                currentX = Mathf.Max(Vector3.Distance(WordToCanvasPos(Canvas, corners[i]), pos), currentX);
            }
            else
            {
                currentY = Mathf.Max(Vector3.Distance(WordToCanvasPos(Canvas, corners[i]), pos), currentY);
            }
        }

        material.SetFloat("_SliderX", currentX);
        material.SetFloat("_SliderY", currentY);

        // Repeating every 0.01s until Over removes it.
        TimerMod.SetTimeInterval(OnUpdate, 0.01f, true);

        // The callback receives 1 at once when the animation begins.
        state = 1;
        if (callback != null)
            callback(state);
    }

    public void Over()
    {
        doing = false;
        this.GetComponent<Image>().material = defalutMaterial;

        TimerMod.RemoveTimeaction(OnUpdate);

        callback = null;
    }

    public void ToEnd(RectTransform rect)
    {
        target = rect;
        doing = true;
        if (material == null)
        {
            material = new Material(Shader.Find("GOE/Effect/GuideTexture"));
        }

        this.GetComponent<Image>().material = material;

        rect.GetWorldCorners(corners);

        offsetX = rect.rect.size.x / 2;
        offsetY = rect.rect.size.y / 2;

        Vector3 pos = RectTransformUtility.WorldToScreenPoint(GameUIComponent.UICamera, rect.position);

        pos.x = pos.x - rect.pivot.x * rect.rect.size.x + offsetX;
        pos.y = pos.y - rect.pivot.y * rect.rect.size.y + offsetY;

        Vector2 pt = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(Canvas.transform as RectTransform, pos, GameUIComponent.UICamera, out pt);

        pos = new Vector4(pt.x, pt.y, 0, 0);
        material.SetVector("_Center", pos);

        (Canvas.transform as RectTransform).GetWorldCorners(corners);
        for (int i = 0; i < corners.Length; i++)
        {
            if (i % 2 == 0)
            {
                currentX = Mathf.Max(Vector3.Distance(WordToCanvasPos(Canvas, corners[i]), pos), currentX);
            }
            else
            {
                currentY = Mathf.Max(Vector3.Distance(WordToCanvasPos(Canvas, corners[i]), pos), currentY);
            }
        }

        // Unlike Start, the sliders go straight to the target half-size, so the hole shows its
        // final size with no shrink.
        material.SetFloat("_SliderX", offsetX);
        material.SetFloat("_SliderY", offsetY);
    }

    float yVelocity;
    float xVelocity;

    public override void OnUpdate()
    {
        base.OnUpdate();
        if (!doing)
            return;

        // Damps toward half the target's size over about 0.15s. The velocities persist in fields
        // between ticks.
        float tempx = Mathf.SmoothDamp(currentX, offsetX, ref xVelocity, 0.15f);
        float tempy = Mathf.SmoothDamp(currentY, offsetY, ref yVelocity, 0.15f);

        // state ends as 2 only when neither axis moved, and the callback then receives 2 on every
        // later tick until Over.
        state = 2;
        if (!Mathf.Approximately(tempx, currentX))
        {
            currentX = tempx;
            material.SetFloat("_SliderX", currentX);
            state = 1;
        }

        if (!Mathf.Approximately(tempy, currentY))
        {
            currentY = tempy;
            material.SetFloat("_SliderY", currentY);
            state = 1;
        }

        if (state == 2 && callback != null)
            callback(2);
        state++;
    }


    /// <summary>
    /// Converts through the Camera component on the canvas object, not the UI camera.
    /// </summary>
    static Vector2 WordToCanvasPos(Canvas canvas, Vector3 world)
    {
        Vector2 pt = Vector2.zero;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.transform as RectTransform, world, canvas.GetComponent<Camera>(), out pt);

        return pt;
    }
}
}
