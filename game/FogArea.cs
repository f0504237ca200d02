/*
 * Blends the scene fog on LightFaceEffect.DayNightManager from the values captured at startup
 * (_origin) toward an edited target, based on the player's horizontal position inside a circle or
 * rectangle centred on this object. Because the component also runs in edit mode, Update
 * re-evaluates in the editor whenever the player moves. OnEnable and OnDestroy write the captured
 * values back. Init, called from Start or lazily through LFE, finds the effect, records _origin,
 * and seeds target from the scene once.
 */
using System;
using UnityEngine;

[ExecuteInEditMode, DisallowMultipleComponent]
public class FogArea : MonoBehaviour
{
    #region const/static field
    #endregion


    #region public
    /// <summary>
    /// radius is the circle radius or the rectangle's half-extent along Z, and width is the
    /// half-extent along X. smoothLength and smoothWidth are the fade distances measured inward
    /// from those edges.
    /// </summary>
    public float radius = 50f;
    public float width = 50;
    public float smoothLength = 20f;
    public float smoothWidth = 20;
    #endregion

    #region field
    private Transform player;
    private FogProperty _origin = new FogProperty();
    [SerializeField]
    public FogProperty target = new FogProperty();

    public Vector3 center;
    public AreaType areaType;

    private Vector3 _lastPos;
    [SerializeField]
    private bool _isInited = false;

    private LightFaceEffect _lfe;
    /// <summary>
    /// Runs Init whenever no effect is cached, so each access retries the scene search until a
    /// LightFaceEffect exists.
    /// </summary>
    private LightFaceEffect LFE
    {
        get
        {
            if (_lfe == null)
            {
                Init();
            }
            return _lfe;
        }
    }
    #endregion

    #region protected
    void Start()
    {
        Init();
    }
    void Update()
    {
        center = transform.position;

        // 第一次拿不到LookAtTarget，临时给一个LookAtTarget
        if (player == null)
        {
            LightFaceEffect lfe = LFE;
            player = lfe != null ? lfe.LookAtTarget : null;
            if (player == null)
            {
                return;
            }
        }
        
        // Skips work while the player has not moved; Unity's Vector3 equality allows a tiny
        // tolerance.
        if (player.position == _lastPos)
        {
            return;
        }

        IsInArea();
        _lastPos = player.position;
    }

    void OnDestroy()
    {
        Back();
    }

    /// <summary>
    /// OnEnable runs before Start, so on first enable LFE triggers Init, which captures _origin
    /// from the current fog, and Back writes those same values back.
    /// </summary>
    void OnEnable()
    {
        Back();
    }
    #endregion

    #region function
    // 是否在范围内
    private void IsInArea()
    {
        if (areaType == AreaType.Circle)
        {
            IsInCircle();
        }
        else
        {
            IsInRect();
        }
    }

    private void IsInCircle()
    {
        Vector3 pos = player.position;
        // Height is ignored. With radius 50 and smoothLength 20, a player 40 units away gets rate
        // 0.5, one 25 units away is clamped to 1, and 50 or more gives 0.
        float dis = Vector2.Distance(new Vector2(pos.x, pos.z), new Vector2(center.x, center.z));
        float rate;
        if (dis < radius)
        {
            rate = (radius - dis) / smoothLength;
            rate = rate > 1 ? 1 : rate;
        }
        else
        {
            rate = 0;
        }

        if (rate < float.Epsilon)
        {
            return;
        }

        Lerp(_origin, target, rate);
    }

    private void IsInRect()
    {
        Vector3 pos = player.position;
        float disX = Mathf.Abs(pos.x - center.x);
        float disZ = Mathf.Abs(pos.z - center.z);
        float rate;
        if (disX < width && disZ < radius)
        {
            float rateX = (width - disX) / smoothWidth;
            rateX = rateX > 1 ? 1 : rateX;
            rateX = rateX < 0 ? 0 : rateX;
            float rateZ = (radius - disZ) / smoothLength;
            rateZ = rateZ > 1 ? 1 : rateZ;
            rateZ = rateZ < 0 ? 0 : rateZ;
            // The two fades multiply. With width 50 and smoothWidth 20, disX 40 gives rateX 0.5.
            // With radius 50 and smoothLength 20, disZ 10 gives rateZ 1. The resulting rate is
            // 0.5.
            rate = rateX * rateZ;
        }
        else
        {
            rate = 0;
        }

        if (rate < float.Epsilon)
        {
            return;
        }

        Lerp(_origin, target, rate);
    }

    /// <summary>
    /// Writes only the six fog settings and leaves glow and role lighting on LightFaceEffect alone;
    /// rate 0 yields a and 1 yields b.
    /// </summary>
    private void Lerp(FogProperty a, FogProperty b, float rate)
    {
        LightFaceEffect lfe = LFE;

        if (lfe == null)
        {
            return;
        }

        lfe.DayNightManager.FogColor = Color.Lerp(a.fogColor, b.fogColor, rate);
        lfe.DayNightManager.FogIntensity = Mathf.Lerp(a.fogIntensity, b.fogIntensity, rate);
        lfe.DayNightManager.FogStart = Mathf.Lerp(a.fogStart, b.fogStart, rate);
        lfe.DayNightManager.FogEnd = Mathf.Lerp(a.fogEnd, b.fogEnd, rate);
        lfe.DayNightManager.FogFadeStart = Mathf.Lerp(a.fogFadeStart, b.fogFadeStart, rate);
        lfe.DayNightManager.FogFadeEnd = Mathf.Lerp(a.fogFadeEnd, b.fogFadeEnd, rate);
    }

    private void Back()
    {
        LightFaceEffect lfe = LFE;
        if (lfe == null)
        {
            return;
        }
        lfe.DayNightManager.FogColor = _origin.fogColor;
        lfe.DayNightManager.FogIntensity = _origin.fogIntensity;
        lfe.DayNightManager.FogStart = _origin.fogStart;
        lfe.DayNightManager.FogEnd = _origin.fogEnd;
        lfe.DayNightManager.FogFadeStart = _origin.fogFadeStart;
        lfe.DayNightManager.FogFadeEnd = _origin.fogFadeEnd;
    }

    /// <summary>
    /// Each call re-reads the current fog into _origin. Start calls this even after OnEnable
    /// already has, capturing whatever values are on the manager at that time.
    /// </summary>
    private void Init()
    {
        _lfe = FindObjectOfType<LightFaceEffect>();
        if (_lfe == null)
        {
            return;
        }
        _origin.fogColor = _lfe.DayNightManager.FogColor;
        _origin.fogEnd = _lfe.DayNightManager.FogEnd;
        _origin.fogFadeEnd = _lfe.DayNightManager.FogFadeEnd;
        _origin.fogFadeStart = _lfe.DayNightManager.FogFadeStart;
        _origin.fogIntensity = _lfe.DayNightManager.FogIntensity;
        _origin.fogStart = _lfe.DayNightManager.FogStart;
        if (_isInited)
        {
            return;
        }
        _isInited = true;
        target.fogColor = _lfe.DayNightManager.FogColor;
        target.fogEnd = _lfe.DayNightManager.FogEnd;
        target.fogFadeEnd = _lfe.DayNightManager.FogFadeEnd;
        target.fogFadeStart = _lfe.DayNightManager.FogFadeStart;
        target.fogIntensity = _lfe.DayNightManager.FogIntensity;
        target.fogStart = _lfe.DayNightManager.FogStart;
    }
    #endregion

    #region editor
    void OnDrawGizmosSelected()
    {
        // The translucent shape shows the whole area and the more opaque inner one shows where
        // rate reaches 1, both tinted with the target fog color.
        Gizmos.color = new Color(target.fogColor.r, target.fogColor.g, target.fogColor.b, 0.35f);
        if (areaType == AreaType.Circle)
        {
            Gizmos.DrawSphere(center, radius);
            Gizmos.color = new Color(target.fogColor.r, target.fogColor.g, target.fogColor.b, 0.7f);
            Gizmos.DrawSphere(center, radius - smoothLength);
        }
        else
        {
            Gizmos.DrawCube(center, new Vector3(width * 2, 1, radius * 2));
            Gizmos.color = new Color(target.fogColor.r, target.fogColor.g, target.fogColor.b, 0.7f);
            Gizmos.DrawCube(center, new Vector3((width - smoothWidth) * 2, 1, (radius - smoothLength) * 2));
        }
    }
    #endregion

    public enum AreaType
    {
        Circle,
        Rect
    }

    [System.Serializable]
    public class FogProperty
    {
        public Color fogColor = Color.white;
        public float fogIntensity;
        public float fogStart;
        public float fogEnd;
        public float fogFadeStart;
        public float fogFadeEnd;
    }
}
