/*
 * Registers this object's mesh with the scene's LightFaceEffect as a custom draw call on the
 * render target chosen by rtType. The draw call uses a new material, built from a shader named
 * after the mesh's shader plus "RunTime" and carrying the current Density. Update retries Init
 * until a LightFaceEffect exists, and the element is removed again on disable and destroy.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LightFaceElement : MonoBehaviour
{
    //渲染层，需要根据这个属性选择相应RT
    public LightFaceRenderTextureType rtType;

    [SerializeField,HideInInspector]
    private float _density = 1.0f;
    public float Density
    {
        set
        {
            // Before Init has built the material, only the field changes; Init pushes the value
            // later.
            _density = value;
            if (element.material!=null)
            {
                element.material.SetFloat("_Density",_density);
            }
        }
        get
        {
            return _density;
        }
    }
    private bool inited = false;
    void Update()
    {
        if (!inited)
        {
            Init();
        }
    }

    void Init()
    {
        LightFaceEffect lightEffect = FindObjectOfType<LightFaceEffect>();
        if (lightEffect==null)
        {
            return;
        }
        // This is set before the shader lookup, so a missing "RunTime" shader ends the retries
        // without registering anything.
        inited = true;
        lightEffect.ForceStart();
        MeshRenderer meshRenderer = gameObject.GetComponent<MeshRenderer>();
        Shader shader = Shader.Find(meshRenderer.sharedMaterial.shader.name + "RunTime");
        if (shader == null)
        {
            return;
        }

        Material mat = new Material(shader);
        // Copies the shared material's property values, so the runtime material starts with the
        // same settings.
        mat.CopyPropertiesFromMaterial(meshRenderer.sharedMaterial);
        element.renderer = meshRenderer;
        element.material = mat;
        mat.SetFloat("_Density", _density);
        lightEffect.mConst.CustomRenderPiplineAddElement(rtType, element);
        this.gameObject.layer = LayerDef.Light_Face;
    }

    CustomDrawCall element = new CustomDrawCall();
    private void OnEnable()
    {
        // Forces a fresh registration on each enable, matching the removal done in OnDisable.
        inited = false;
        Init();
    }
    private void OnDisable()
    {
        LightFaceEffect lightEffect = FindObjectOfType<LightFaceEffect>();
        if (lightEffect==null)
        {
            return;
        }
        lightEffect.mConst.CustiomRenderPiplineRemoveElement(rtType, element);
    }
    private void OnDestroy()
    {
        LightFaceEffect lightEffect = FindObjectOfType<LightFaceEffect>();
        if (lightEffect==null)
        {
            return;
        }
        lightEffect.mConst.CustiomRenderPiplineRemoveElement(rtType, element);
    }
}
