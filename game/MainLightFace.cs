/*
 * On Awake, builds a four-vertex quad mesh and a mask material from a named shader and a Resources
 * texture, keeping both in private fields. The two allow properties only store their flags.
 */
using System.Reflection;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class MainLightFace : MonoBehaviour
{
  public Transform target;

  private bool allowFirstLightfaceTarget;

  private bool allowSecondLightfaceTarget;
  private Material mMaskMainLightFaceMaterial;
  private Mesh mMainLightFaceMesh;
  public Const mConst;

  /// <summary>
  /// The equality check only skips redundant writes; setting the flag has no other effect.
  /// </summary>
  public bool AllowFirstLightfaceTarget
  {
    get
    {
      return allowFirstLightfaceTarget;
    }
    set
    {
      if (allowFirstLightfaceTarget == value)
        return;
      allowFirstLightfaceTarget = value;
    }
  }

  public bool AllowSecondLightfaceTarget
  {
    get
    {
      return allowSecondLightfaceTarget;
    }
    set
    {
      if (allowSecondLightfaceTarget == value)
        return;
      allowSecondLightfaceTarget = value;
    }
  }

  public void Awake()
  {
    CreateMainLightFaceMesh();
    BuildLightFaceMaskMaterial();
  }

  public void Start()
  {
    CreateRenderElement();
  }

  private void CreateRenderElement()
  {
  }

  /// <summary>
  /// The quad spans −1..1 in X and Y with triangles (0,1,2) and (2,1,3). Its uv v is 0 on the y = 1
  /// row, so texture rows run top to bottom. All normals point +Y and every vertex colour is mid
  /// grey.
  /// </summary>
  private void CreateMainLightFaceMesh()
  {
    mMainLightFaceMesh = new Mesh();
    Vector3[] vertices = new Vector3[4];
    Vector3[] normals = new Vector3[4];
    Color[] colors = new Color[4];
    Vector2[] uvs = new Vector2[4];
    int[] triangles = new int[6];
    vertices[0] = new Vector3(-1f, 1f, 0.0f);
    vertices[1] = new Vector3(1f, 1f, 0.0f);
    vertices[2] = new Vector3(-1f, -1f, 0.0f);
    vertices[3] = new Vector3(1f, -1f, 0.0f);
    normals[0] = new Vector3(0.0f, 1f, 0.0f);
    normals[1] = new Vector3(0.0f, 1f, 0.0f);
    normals[2] = new Vector3(0.0f, 1f, 0.0f);
    normals[3] = new Vector3(0.0f, 1f, 0.0f);
    Color color = new Color(0.5f, 0.5f, 0.5f, 1f);
    colors[0] = color;
    colors[1] = color;
    colors[2] = color;
    colors[3] = color;
    uvs[0] = new Vector2(0.0f, 0.0f);
    uvs[1] = new Vector2(1f, 0.0f);
    uvs[2] = new Vector2(0.0f, 1f);
    uvs[3] = new Vector2(1f, 1f);
    triangles[0] = 0;
    triangles[1] = 1;
    triangles[2] = 2;
    triangles[3] = 2;
    triangles[4] = 1;
    triangles[5] = 3;
    mMainLightFaceMesh.vertices = vertices;
    mMainLightFaceMesh.normals = normals;
    mMainLightFaceMesh.colors = colors;
    mMainLightFaceMesh.uv = uvs;
    mMainLightFaceMesh.triangles = triangles;
  }

  /// <summary>
  /// Logs an error and stops when the shader is missing. An existing material is kept, so repeat
  /// calls do not replace it. A renderQueue of 5000 is the top of Unity's queue range. If the mask
  /// texture fails to load, the as cast yields null and _MainTex is set to null.
  /// </summary>
  public void BuildLightFaceMaskMaterial()
  {
    Shader shader = Shader.Find("BRITEREN/Main LightFace Mask");
    if (shader == null)
    {
      Debug.LogError("Not Find BRITEREN/Main LightFace Mask Shader!!");
    }
    else
    {
      if (!(mMaskMainLightFaceMaterial == null))
        return;
      mMaskMainLightFaceMaterial = new Material(shader);
      mMaskMainLightFaceMaterial.renderQueue = 5000;
      Texture2D maskTexture = Resources.Load("LightFaceHelp/LightFaceMask") as Texture2D;
      mMaskMainLightFaceMaterial.SetTexture("_MainTex", maskTexture);
    }
  }
}
