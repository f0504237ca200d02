using UnityEngine;

/// <summary>
/// Also runs in edit mode, so Start and Update fire in the editor too. The animation timers only
/// advance while playing.
/// </summary>
[RequireComponent (typeof (MeshRenderer))]
[RequireComponent (typeof (MeshFilter))]
[ExecuteInEditMode]
public class SimpleParticle : MonoBehaviour {
    // Helper methods

    /// <summary>
    /// Sets the float to 1 if enable is true, otherwise to 0
    /// </summary>
    private void SetFloatKeyword (string ID, bool enable) {
        // Shader toggles stored as floats rather than keywords are set to 1 or 0.
        renderingMaterial.SetFloat (ID, (enable ? 1 : 0));
    }

    /// <summary>
    /// Sets a keyword enabled or disabled
    /// </summary>
    private void SetKeyword (string keyword, bool enable) {
        SetMaterialKeyword (keyword, enable, renderingMaterial);
    }

    /// <summary>
    /// Sets a keyword on material
    /// </summary>
    static private void SetMaterialKeyword (string keyword, bool enable, Material material) {
        // Unity's bool conversion also treats a destroyed material as missing.
        if ( !material ) {
            return;
        }
        if ( enable ) material.EnableKeyword (keyword);
        else material.DisableKeyword (keyword);
    }

    /// <summary>
    /// Sets all the shared material values of the material
    /// </summary>
    private void SetHighFreqShaderValues () {
        renderingMaterial.SetColor ("_Color", Color);
        renderingMaterial.SetFloat ("_CountMask", ParticleCountMask);
        // World space sends the size scaled by the transform's lossy scale; both local modes send
        // the raw size.
        Vector3 scaledFieldSize = Vector3.Scale (FieldSize, transform.lossyScale);
        renderingMaterial.SetVector ("_FieldSize", Simulation_Space == SimulationSpace.World ? scaledFieldSize : FieldSize);

        // Movement is turned into a fraction of the scaled field. For example, 2 units along x in
        // a 10-wide field at scale 1 gives 0.2. The other modes send zero.
        Vector3 deltaPos = Simulation_Space == SimulationSpace.LocalWithDelta ? new Vector3 (
                deltaPosition.x / scaledFieldSize.x,
                deltaPosition.y / scaledFieldSize.y,
                deltaPosition.z / scaledFieldSize.z) : Vector3.zero;
        renderingMaterial.SetVector ("_DeltaPosition", deltaPos);
        // Speed per axis becomes a fraction of the field. For example, ChaosSpeed 0.1 with mask
        // (1,1,0) and a field of 10 gives (0.01, 0.01, 0).
        Vector3 tmpSpeed = ChaosSpeed * ChaosSpeedMask;
        Vector3 deltaSpeed = new Vector3 (
            tmpSpeed.x / FieldSize.x,
            tmpSpeed.y / FieldSize.y,
            tmpSpeed.z / FieldSize.z
            );
        // Force is negated, matching the sign used when ForceTime accumulates.
        Vector3 deltaForce = new Vector3 (
            -Force.x / FieldSize.x,
            -Force.y / FieldSize.y,
            -Force.z / FieldSize.z
            );
        renderingMaterial.SetVector ("_DeltaSpeed", deltaSpeed);
        renderingMaterial.SetVector ("_DeltaForce", deltaForce);
    }

    // Called when the low frequency values have changed
    private void SetLowFreqShaderValues () {
        SetKeyword ("WORLDSPACE_ON", Simulation_Space == SimulationSpace.World);
        SetKeyword ("SPIN_ON", Spin);
        SetKeyword ("EDGE_MODE_ON", EdgeModeOn);
        SetKeyword ("DIRECTIONAL_ON", StretchedBillboard);
        SetKeyword ("SHAPE_SPHERE", EdgeShape == Shape.Sphere);
        SetFloatKeyword ("_UserFacing", FacingDirectionOn);
        // Converts degrees to radians and halves the result. The default 250 gives 250 × 0.5 × π /
        // 180 ≈ 2.18.
        renderingMaterial.SetFloat ("_SpinSpeed", SpinSpeed * 0.5f * 3.14159f / 180);
        // Only stretching uses the multiplier; otherwise a neutral scale of 1 is sent.
        renderingMaterial.SetFloat ("_SpeedScale", StretchedBillboard ? SpeedScaleMultiplier : 1.0f);
        // Adds 0.001 on x, so a facing along y or z is tipped slightly off that axis. The vector
        // sent is then no longer unit length.
        renderingMaterial.SetVector ("_FaceDirection", FacingDirectionOn ? FacingDirection.normalized + Vector3.right * 0.001f : Vector3.forward);
        renderingMaterial.SetVector ("_UpDirection", UpDirectionOn ? UpDirection.normalized : Vector3.up);
        renderingMaterial.SetVector ("_ParticleSize", ParticleSize);
        // Thresholds are expected in 0-1. A component of 0.2 sends 0.8 here and 5 as its inverse;
        // the default 1 sends 0 and 1.
        renderingMaterial.SetVector ("_EdgeThreshold", Vector3.one - mEdgeThreshold);
        renderingMaterial.SetVector ("_InverseEdgeThreshold", new Vector3 (1 / mEdgeThreshold.x, 1 / mEdgeThreshold.y, 1 / mEdgeThreshold.z));
        // Hard coded keywords :(
        SetFloatKeyword ("_EdgeAlpha", mEdgeMode == EdgeMode.Alpha || mEdgeMode == EdgeMode.Both);
        SetFloatKeyword ("_EdgeScale", mEdgeMode == EdgeMode.Scale || mEdgeMode == EdgeMode.Both);
        renderingMaterial.SetTexture ("_MainTex", mParticleTex);
        // Make sure the renderer's bounds allow for all the particles to render
        if ( particleMesh != null ) {
            float maxParticleSize = Mathf.Max (ParticleSize.x, ParticleSize.y);
            particleMesh.bounds = (new Bounds (Vector3.zero, FieldSize + maxParticleSize * 2 * Vector3.one));
        }
    }

    #region params
    /// <summary>
    /// 0 = Alpha, 1 = Scale, 2 = Both
    /// </summary>
    public enum EdgeMode {
        /// <summary>
        /// Unity stores serialized enums by number, so renumbering these changes saved settings.
        /// </summary>
        Alpha = 0,
        Scale = 1,
        Both = 2
    };

    /// <summary>
    /// The shape of the field edges
    /// 0 = Cube
    /// 1 = Sphere
    /// </summary>
    public enum Shape {
        Cube = 0,
        Sphere = 1
    };

    /// <summary>
    /// How the field is simulated in space
    /// World, in World Space
    /// Local, In Local Space
    /// LocalWithDelta, In local space with update to render position of field when transform changes
    /// </summary>
    public enum SimulationSpace {
        /// <summary>
        /// Only World sets WORLDSPACE_ON, and only LocalWithDelta tracks movement. In Update, Local
        /// ignores the transform entirely.
        /// </summary>
        World = 0, //World space on = 1, Off = 0
        Local = 1, //World space on = 0, Delta position disabled
        LocalWithDelta = 2 //World space on = 0, Delta transform enabled
    };

    // Accessors to help with keeping shader up to date
    // lazy: only update changed values instead of all

    /// <summary>
    /// The mask volume
    /// </summary>
    [Range (0, 1)]
    [SerializeField]
    private float mParticleCountMask = 1;
    /// <summary>
    /// Inspector edits write the serialized fields directly and skip these setters, along with
    /// their dirty flags and exclusions.
    /// </summary>
    public float ParticleCountMask {
        get {
            return mParticleCountMask;
        }
        set {
            // The value is clamped first, so out-of-range input stores 0 or 1, and a value
            // unchanged after clamping marks nothing dirty.
            value = Mathf.Clamp01 (value);
            if ( mParticleCountMask != value ) {
                mParticleCountMask = value;
                highFreqShaderIsDirty = true;
            }
        }
    }

    /// <summary>
    /// The simulation space.
    /// </summary>
    [SerializeField]
    private SimulationSpace mSimulationSpace = SimulationSpace.Local;
    /// <summary>
    /// Marks both groups: the keyword is low frequency, while the field scaling and delta are high
    /// frequency.
    /// </summary>
    public SimulationSpace Simulation_Space {
        get {
            return mSimulationSpace;
        }
        set {
            if ( mSimulationSpace != value ) {
                mSimulationSpace = value;
                lowFreqShaderIsDirty = true;
                highFreqShaderIsDirty = true;
            }
        }
    }

    /// <summary>
    /// Force to the particles
    /// </summary>
    [SerializeField]
    private Vector3 mForce = Vector3.zero;
    public Vector3 Force {
        get {
            return mForce;
        }
        set {
            if ( mForce != value ) {
                mForce = value;
                highFreqShaderIsDirty = true;
            }
        }
    }

    /// <summary>
    /// Size of the field, including the particle residing their
    /// Anything inside the field will be able to be rendered
    /// FieldSize.x/y/z define the dimentions of the field.
    /// </summary>
    [SerializeField]
    private Vector3 mFieldSize = new Vector3 (10f, 10f, 10f);
    /// <summary>
    /// Marks both groups: the high frequency values are divided by it, and the mesh bounds in the
    /// low group depend on it.
    /// </summary>
    public Vector3 FieldSize {
        get {
            return mFieldSize;
        }
        set {
            if ( mFieldSize != value ) {
                mFieldSize = value;
                highFreqShaderIsDirty = true;
                lowFreqShaderIsDirty = true;
            }
        }
    }

    /// <summary>
    /// Edge mode of particle
    /// Defines how the particle appears on the edges of the field
    /// </summary>
    [SerializeField]
    private bool mEdgeModeOn = true;
    public bool EdgeModeOn {
        get {
            return mEdgeModeOn;
        }
        set {
            if ( mEdgeModeOn != value ) {
                mEdgeModeOn = value;
                lowFreqShaderIsDirty = true;
            }
        }
    }

    /// <summary>
    /// Shape of the field edges
    /// </summary>
    [SerializeField]
    Shape mEdgeShape;
    public Shape EdgeShape {
        get {
            return mEdgeShape;
        }
        set {
            if ( mEdgeShape != value ) {
                mEdgeShape = value;
                lowFreqShaderIsDirty = true;
            }
        }
    }

    /// <summary>
    /// Edge mode of the particle
    /// Defines how the particle fades out when it is at the edges of the field
    /// </summary>
    [SerializeField]
    EdgeMode mEdgeMode;
    public EdgeMode Edge_Mode {
        get {
            return mEdgeMode;
        }
        set {
            if ( mEdgeMode != value ) {
                mEdgeMode = value;
                lowFreqShaderIsDirty = true;
            }
        }
    }

    /// <summary>
    /// Edge of the field, must be between 0-1
    /// </summary>
    [SerializeField]
    private Vector3 mEdgeThreshold = Vector3.one;
    public Vector3 EdgeThreshold {
        get {
            return mEdgeThreshold;
        }
        // Unlike ParticleCountMask, this setter does not clamp, so the 0-1 range is left to
        // callers.
        set {
            if ( mEdgeThreshold != value ) {
                mEdgeThreshold = value;
                lowFreqShaderIsDirty = true;
            }
        }
    }

    /// <summary>
    /// Size of the particle
    /// </summary>
    [SerializeField]
    private Vector2 mParticleSize = new Vector2 (0.1f, 0.1f);
    public Vector2 ParticleSize {
        get {
            return mParticleSize;
        }
        set {
            if ( mParticleSize != value ) {
                mParticleSize = value;
                lowFreqShaderIsDirty = true;
            }
        }
    }

    /// <summary>
    /// The color of the particle
    /// </summary>
    [SerializeField]
    private Color mColor = Color.white;
    public Color Color {
        get {
            return mColor;
        }
        set {
            if ( mColor != value ) {
                mColor = value;
                highFreqShaderIsDirty = true;
            }
        }
    }


    /// <summary>
    /// Speed of the particle
    /// </summary>
    [SerializeField]
    private float mChaosSpeed = 0.1f;
    public float ChaosSpeed {
        get {
            return mChaosSpeed;
        }
        set {
            if ( mChaosSpeed != value ) {
                mChaosSpeed = value;
                highFreqShaderIsDirty = true;
            }
        }
    }

    /// <summary>
    /// Selects speed axis (x/y/z) to animate particle
    /// </summary>
    [SerializeField]
    private Vector3 mChaosSpeedMask = Vector3.one;
    public Vector3 ChaosSpeedMask {
        get {
            return mChaosSpeedMask;
        }
        set {
            if ( mChaosSpeedMask != value ) {
                mChaosSpeedMask = value;
                highFreqShaderIsDirty = true;
            }
        }
    }

    /// <summary>
    /// Toggles spinning of the particle
    /// </summary>
    [SerializeField]
    private bool mSpin = false;
    public bool Spin {
        get {
            return mSpin;
        }
        set {
            if ( mSpin != value ) {
                mSpin = value;
                lowFreqShaderIsDirty = true;
                // Spin excludes facing, stretching and custom up. Turning those off cannot cascade
                // back, because their setters only act on a change and only cascade when set to
                // true.
                if ( value == true ) {
                    FacingDirectionOn = false;
                    StretchedBillboard = false;
                    UpDirectionOn = false;
                }
            }
        }
    }

    /// <summary>
    /// Spin speed of the particle
    /// </summary>
    [SerializeField]
    private float mSpinSpeed = 250;
    public float SpinSpeed {
        get {
            return mSpinSpeed;
        }
        set {
            if ( mSpinSpeed != value ) {
                mSpinSpeed = value;
                lowFreqShaderIsDirty = true;
            }
        }
    }

    /// <summary>
    /// Face direction of the particle
    /// </summary>
    [SerializeField]
    private bool mFacingDirectionOn = false;
    public bool FacingDirectionOn {
        get {
            return mFacingDirectionOn;
        }
        set {
            if ( mFacingDirectionOn != value ) {
                mFacingDirectionOn = value;
                lowFreqShaderIsDirty = true;
                // If something can only be true when the merits of another variable are true
                // When that is not the case, the other variable will be set to up for that variable
                if ( value == true ) {
                    // Facing excludes spin and stretching but leaves a custom up direction on.
                    Spin = false;
                    StretchedBillboard = false;
                }
            }
        }
    }

    /// <summary>
    /// Face direction of the particle
    /// </summary>
    [SerializeField]
    private Vector3 mFacingDirection = Vector3.up;
    public Vector3 FacingDirection {
        get {
            return mFacingDirection;
        }
        set {
            if ( mFacingDirection != value ) {
                mFacingDirection = value;
                lowFreqShaderIsDirty = true;
            }
        }
    }

    /// <summary>
    /// Streches the particle along the y-axis(Up) based on its speed.
    /// </summary>
    [SerializeField]
    private bool mStretchedBillboard = false;
    public bool StretchedBillboard {
        get {
            return mStretchedBillboard;
        }
        set {
            if ( mStretchedBillboard != value ) {
                mStretchedBillboard = value;
                lowFreqShaderIsDirty = true;
                // If something can only be true when the merits of another variable are true
                // When that is not the case, the other variable will be set to up for that variable
                if ( value == true ) {
                    // Stretching excludes spin and facing but does not turn off a custom up
                    // direction, although custom up does turn stretching off.
                    Spin = false;
                    FacingDirectionOn = false;
                }
            }
        }
    }
    /// <summary>
    /// Speed scale used for rendering the stretched particle
    /// Only used if StretchedBillboard is true
    /// </summary>
    [SerializeField]
    private float mSpeedScaleMultiplier = 10f;
    public float SpeedScaleMultiplier {
        get {
            return mSpeedScaleMultiplier;
        }
        set {
            if ( mSpeedScaleMultiplier != value ) {
                mSpeedScaleMultiplier = value;
                lowFreqShaderIsDirty = true;
            }
        }
    }
    // Counters that update every frame
    private Vector3 speedTime = Vector3.zero;
    /// <summary>
    /// Accumulates Force × -t without bound; only the value sent to the shader is wrapped.
    /// </summary>
    private Vector3 ForceTime = Vector3.zero;

    /// <summary>
    /// Direction of the particle
    /// </summary>
    [SerializeField]
    private Vector3 mUpDirection = Vector3.up;
    public Vector3 UpDirection {
        get {
            return mUpDirection;
        }
        set {
            if ( mUpDirection != value ) {
                mUpDirection = value;
                lowFreqShaderIsDirty = true;
            }
        }
    }


    /// <summary>
    /// Toggles the custom up direction of the particle
    /// </summary>
    [SerializeField]
    private bool mUpDirectionOn = false;
    public bool UpDirectionOn {
        get {
            return mUpDirectionOn;
        }
        set {
            if ( mUpDirectionOn != value ) {
                mUpDirectionOn = value;
                lowFreqShaderIsDirty = true;
                // If something can only be true when the merits of another variable are true
                // When that is not the case, the other variable will be set to up for that variable
                if ( value == true ) {
                    // Custom up excludes spin and stretching but allows facing.
                    Spin = false;
                    StretchedBillboard = false;
                }
            }
        }
    }
    /// <summary>
    /// Texture of the particle
    /// </summary>
    [SerializeField]
    private Texture2D mParticleTex;
    public Texture2D ParticleTex {
        get {
            return mParticleTex;
        }
        set {
            if ( mParticleTex != value ) {
                mParticleTex = value;
                lowFreqShaderIsDirty = true;
            }
        }
    }

    #endregion params

    #region runtime
    /// <summary>
    /// Start pushes every value once, so both flags can start clear.
    /// </summary>
    private bool highFreqShaderIsDirty = false;
    private bool lowFreqShaderIsDirty = false;
    private Material renderingMaterial;

    /// <summary>
    /// Used for local with delta to do modifcations to effect to simulate things in world space.
    /// </summary>
    private Vector3 deltaPosition;
    private Vector3 scale;
    private Vector3 position;
    private Transform m_transform;
    private Mesh particleMesh;

    void Start () {
        // This is the shared material asset, so every renderer using it sees these changes.
        // Without a material the component stays inert, and Update returns early as well.
        renderingMaterial = GetComponent<MeshRenderer> ().sharedMaterial;
        if ( renderingMaterial == null ) return;
        m_transform = transform;
        particleMesh = GetComponent<MeshFilter> ().sharedMesh;

        SetHighFreqShaderValues ();
        SetLowFreqShaderValues ();
        UpdateAnimationValues ();
        SetShaderAnimationValues ();

    }

    void Update () {
        if ( renderingMaterial == null ) return;
        // scale starts at zero, so the first tracked frame always marks the high group dirty.
        if ( Simulation_Space != SimulationSpace.Local ) {
            if ( transform.lossyScale != scale ) {
                scale = transform.lossyScale;
                highFreqShaderIsDirty = true;
            }
            if ( Simulation_Space == SimulationSpace.LocalWithDelta ) {
                // position starts at the origin, so the first frame counts the whole starting
                // position as movement.
                if ( m_transform.position != position ) {
                    // Converts the world movement into the object's local axes without applying
                    // scale. Scale is accounted for later by dividing by the scaled field size.
                    Vector3 delta = m_transform.InverseTransformDirection (m_transform.position - position);
                    deltaPosition += delta;
                    position = m_transform.position;
                    highFreqShaderIsDirty = true;
                }
            }
        }
        if ( lowFreqShaderIsDirty ) {
            SetLowFreqShaderValues ();
            lowFreqShaderIsDirty = false;
        }
        if ( highFreqShaderIsDirty ) {
            SetHighFreqShaderValues ();
            highFreqShaderIsDirty = false;
        }
        // Animation values are pushed every frame, regardless of the dirty flags.
        UpdateAnimationValues ();
        SetShaderAnimationValues ();
    }

    /// <summary>
    /// With restart set, both timers are cleared before this step's advance is added.
    /// </summary>
    void Simulate (float t, bool restart = false) {
        if ( restart ) ResetTimers ();
        speedTime += mChaosSpeed * mChaosSpeedMask * t;
        ForceTime += Force * -t;
    }

    void ResetTimers () {
        speedTime = Vector3.zero;
        ForceTime = Vector3.zero;
    }

    /// <summary>
    /// Outside play mode the timers stay frozen and no animation values are sent.
    /// </summary>
    void UpdateAnimationValues () {
        if ( Application.isPlaying ) {
            Simulate (Time.deltaTime);
        }
    }


    private Vector3 _speed = Vector3.zero;
    private Vector3 _force = Vector3.zero;
    void SetShaderAnimationValues () {
        if ( Application.isPlaying ) {
            // Speed is sent as accumulated time over field size, with no wrapping.
            _speed.x = speedTime.x / mFieldSize.x;
            _speed.y = speedTime.y / mFieldSize.y;
            _speed.z = speedTime.z / mFieldSize.z;

            _force.x = ForceTime.x / mFieldSize.x;
            // Casting to int truncates toward zero, keeping only the fraction with its sign. For
            // example, 2.3 becomes 0.3 and -2.3 becomes -0.3, so _Force stays between -1 and 1.
            _force.x -= (int)_force.x;
            _force.y = ForceTime.y / mFieldSize.y;
            _force.y -= (int)_force.y;
            _force.z = ForceTime.z / mFieldSize.z;
            _force.z -= (int)_force.z;
            renderingMaterial.SetVector ("_Speed", _speed);
            renderingMaterial.SetVector ("_Force", _force);
        }
    }

    /// <summary>
    /// Updates shaders
    /// </summary>
    public void RefreshShader () {
        // Forces a full push on the next Update. Use this after serialized fields were changed
        // without going through the setters.
        lowFreqShaderIsDirty = true;
        highFreqShaderIsDirty = true;
    }
    #endregion runtime
}
