/*
 * Reorders a quad-particle mesh and recolors its vertices in place, then removes itself from the
 * object on Start. SortVerts splits the shared mesh into groups of four vertices, builds a
 * ParticleDataX per group with a camera-relative matrix, sorts them by that type's comparison,
 * writes the attributes back in the new order and caches the result in parts. UpdateColorAndSort
 * then dispatches on m_CloudMethodType to one color pass, and each pass reads parts, so sorting
 * must come first. Vertical passes map each billboard corner's height through verticalColors keys,
 * and shading passes map the corner's direction against the sun through shadingColors keys. Every
 * pass keeps the mesh's original alpha.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CloudXSystem
{
    public class CloudX : MonoBehaviour
    {

        #region MemberValue

        /// <summary>
        /// Selects which color pass UpdateColorAndSort runs; a value matching none of the four
        /// branches leaves the colors as SortVerts wrote them.
        /// </summary>
        [SerializeField]
        private CloudXRenderingMethodEnum m_CloudMethodType;

        /// <summary>
        /// Only its y range is read, by the vertical-color height mapping.
        /// </summary>
        [SerializeField]
        private Bounds m_BoundingBox;

        [SerializeField]
        private Transform m_Cam;

        /// <summary>
        /// Multiplied into every computed color, or replacing RGB in the tint pass; the alpha of
        /// the result is overwritten because each pass restores the mesh's own alpha.
        /// </summary>
        [SerializeField]
        private Color m_Tint = Color.white;

        /// <summary>
        /// When true, Update repeats the sort and color pass each frame while this component
        /// exists; Start removes the component after its first pass.
        /// </summary>
        public bool IsUpdate;

        #endregion



        #region Properties

        public CloudXRenderingMethodEnum CloudMethodType
        {
            set
            {
                m_CloudMethodType = value;
            }
            get
            {
                return m_CloudMethodType;
            }
        }

        //X,Y,Z軸でどの範囲にキューブがあるか
        public Bounds BoundingBox
        {
            set
            {
                m_BoundingBox = value;
            }
            get
            {
                return m_BoundingBox;
            }
        }

        public Color Tint
        {
            set
            {
                m_Tint = value;
            }
            get
            {
                return m_Tint;
            }
        }


        public Transform Cam
        {
            get
            {
                // Caches Camera.main's transform when nothing is assigned; this throws if the
                // scene has no camera tagged MainCamera.
                if (m_Cam == null)
                {
                    m_Cam = Camera.main.transform;
                }
                return m_Cam;
            }
            set
            {
                m_Cam = value;
            }
        }
        #endregion



        #region InitializeAndUpdate

        /// <summary>
        /// Ensures the key arrays have permanent end keys and fills the inverse-gap tables that
        /// VerticalColorAt and ShadingColorAt read. Boundary keys are only added when an array is
        /// empty; non-empty arrays are taken as they stand and must hold at least two keys, since
        /// lookup interpolates between an entry and the next.
        /// </summary>
        public void Initialize()
        {
            if (verticalColors.Length == 0)
            {
                PrepareVerticalColors();
            }
            RecalculateVerticalColorFactors();
            if (shadingColors.Length == 0)
            {
                PrepareShadingColors();
            }
            RecalculateShadingColorFactors();
        }

        /// <summary>
        /// Sort first: every color pass indexes parts, which only SortVerts fills, and sizes its
        /// output as four colors per cached particle.
        /// </summary>
        public void UpdateColorAndSort()
        {
            SortVerts();
            if (m_CloudMethodType == CloudXRenderingMethodEnum.Tint)
            {
                CalTintColor();
            }
            else if (m_CloudMethodType == CloudXRenderingMethodEnum.VerticalColor)
            {
                CalVerticalColor();
            }
            else if (m_CloudMethodType == CloudXRenderingMethodEnum.ShadingGroup)
            {
                CalShadingColor();
            }
            else if (m_CloudMethodType == CloudXRenderingMethodEnum.VerticalColorWithShadingGroup)
            {
                CalVerticalWithCalShadingColor();
            }
        }

        /// <summary>
        /// Runs one sort and color pass and then removes this component; the results persist
        /// because they were written into the shared mesh.
        /// </summary>
        private void Start()
        {
            UpdateColorAndSort();
            DestroyImmediate(this);
        }

        private void Update()
        {
            if (IsUpdate)
            {
                UpdateColorAndSort();
            }
        }

        #endregion



        #region SortVerts

        //法線を元におおよその奥行を求めて、たまうち順に上から頂点を並び変える
        public void SortVerts()
        {
            // Edits the shared mesh, so every renderer using this mesh asset sees the new order
            // and colors.
            Mesh mesh = GetComponent<MeshFilter>().sharedMesh;
            Vector3[] verts = mesh.vertices;
            Vector2[] uvs = mesh.uv;
            Vector2[] uv2s = mesh.uv2;
            Color[] colors = mesh.colors;

            List<ParticleDataX> tempVerts = new List<ParticleDataX>();

            Transform fwdVector = Cam;
            // Camera worldToLocal times this object's TRS maps mesh-local positions into the
            // camera's local space; ParticleDataX receives it for its own ordering data.
            Matrix4x4 mvMatrix = fwdVector.worldToLocalMatrix * TransformMatrix();
            // Each particle is four consecutive vertices; vertexCount must be a multiple of four
            // and colors, uv and uv2 must hold an entry per vertex, or the indexing below throws.
            for (int i = 0; i < mesh.vertexCount; i += 4)
            {
                VertData[] vd = new VertData[4];
                for (int v = 0; v < 4; v++)
                {
                    vd[v].position = verts[i + v];
                    vd[v].color = colors[i + v];
                    vd[v].uv = uvs[i + v];
                    vd[v].uv2 = uv2s[i + v];
                }

                tempVerts.Add(new ParticleDataX(vd[0], vd[1], vd[2], vd[3], mvMatrix));
            }

            // Order comes from ParticleDataX's comparison; each quad keeps its four vertices
            // together and in their original internal order.
            tempVerts.Sort();
            for (int i = 0; i < tempVerts.Count; i++)
            {
                for (int v = 0; v < 4; v++)
                {
                    verts[i * 4 + v] = tempVerts[i].VertsDataArray[v].position;
                    uvs[i * 4 + v] = tempVerts[i].VertsDataArray[v].uv;
                    uv2s[i * 4 + v] = tempVerts[i].VertsDataArray[v].uv2;
                    colors[i * 4 + v] = tempVerts[i].VertsDataArray[v].color;
                }
            }

            // Only the per-vertex arrays are rewritten; the mesh's triangle indices are left as
            // they were.
            mesh.vertices = verts;
            mesh.uv = uvs;
            mesh.uv2 = uv2s;
            mesh.colors = colors;
            GetComponent<MeshFilter>().sharedMesh = mesh;
            // Cached in the same order as the written vertices, so particle i in parts matches
            // vertex slots 4i to 4i+3 in the color passes.
            parts = tempVerts.ToArray();
        }

        private Matrix4x4 TransformMatrix()
        {
            // Uses localScale, so any scale inherited from parents is not part of this matrix.
            Matrix4x4 result = Matrix4x4.TRS(transform.position, transform.rotation, transform.localScale);
            return result;
        }

        private ParticleDataX[] parts = new ParticleDataX[0];

        #endregion



        #region CalColor

        public void CalTintColor()
        {
            // Sized from parts while the loop runs over the mesh's colors, so SortVerts must have
            // filled parts for this same mesh. RGB becomes Tint and alpha stays per vertex; a mesh
            // without colors ends up with all-zero colors.
            Color[] newColors = new Color[parts.Length * 4];
            Color[] originalColors = GetComponent<MeshFilter>().sharedMesh.colors;
            for (int i = 0; i < originalColors.Length; i++)
            {
                newColors[i] = Tint;
                newColors[i].a = originalColors[i].a;
            }
            GetComponent<MeshFilter>().sharedMesh.colors = newColors;
        }

        #region VerticalColor

        [SerializeField]
        public CloudX_VerticalColor[] verticalColors = new CloudX_VerticalColor[] { };

        private float m_VerticalColorBottom
        {
            get
            {
                return m_BoundingBox.min.y;
            }
        }

        private float m_VerticalColorHeight
        {
            get
            {
                return m_BoundingBox.max.y - m_BoundingBox.min.y;
            }
        }

        private float m_VerticalColorInverseHeight
        {
            get
            {
                // A flat box (min.y equal to max.y) yields 0 instead of dividing by zero, so every
                // height then maps to factor 0.
                return m_VerticalColorHeight != 0.0f ? 1.0f / m_VerticalColorHeight : 0.0f;
            }
        }

        /// <summary>
        /// One entry per adjacent key pair, holding 1 / (next factor - this factor), so lookups
        /// multiply instead of divide.
        /// </summary>
        [SerializeField]
        private float[] m_VerticalColorsInverseHeightFactors;

        public float HeightToVerticalFactor(float a_Height)
        {
            // Example: a box with y from 2 to 6 gives inverse 0.25, so height 3 maps to (3 - 2) *
            // 0.25 = 0.25; heights outside the box give values below 0 or above 1.
            return (a_Height - m_VerticalColorBottom) * m_VerticalColorInverseHeight;
        }

        private Color VerticalColorAt(float a_VerticalFactor)
        {
            int i = 0;

            // Stops at Length - 2 so i + 1 stays in range; if no pair brackets the factor, the
            // last pair is used.
            for (; i < verticalColors.Length - 2; ++i)
            {
                if (verticalColors[i].verticalFactor <= a_VerticalFactor && a_VerticalFactor <= verticalColors[i + 1].verticalFactor)
                {
                    break;
                }
            }

            // Color.Lerp clamps t to 0..1. Example: keys 0 gray and 1 white with factor 0.25 give
            // i = 0 and t = 0.25, a quarter of the way from gray to white.
            float t = (a_VerticalFactor - verticalColors[i].verticalFactor) * m_VerticalColorsInverseHeightFactors[i];
            Color result = Color.Lerp(verticalColors[i].color, verticalColors[i + 1].color, t);

            return result;
        }

        private void RecalculateVerticalColorFactors()
        {
            // Reallocates only when the key count changed; duplicate factors give a zero gap, and
            // float division then stores infinity.
            if (m_VerticalColorsInverseHeightFactors == null || m_VerticalColorsInverseHeightFactors.Length != verticalColors.Length - 1)
            {
                m_VerticalColorsInverseHeightFactors = new float[verticalColors.Length - 1];
            }
            for (int i = 0; i < m_VerticalColorsInverseHeightFactors.Length; ++i)
            {
                m_VerticalColorsInverseHeightFactors[i] = 1.0f / (verticalColors[i + 1].verticalFactor - verticalColors[i].verticalFactor);
            }
        }

        /// <summary>
        /// Only keys flagged permanent count as boundaries, so a non-permanent key at 0 or 1 still
        /// gets a permanent one added beside it.
        /// </summary>
        private void PrepareVerticalColors()
        {
            bool hasBottomBoundary = false;
            for (int i = 0; i < verticalColors.Length; ++i)
            {
                CloudX_VerticalColor c = verticalColors[i];
                if (c.isPermanent && c.verticalFactor == 0.0f)
                {
                    hasBottomBoundary = true;
                    break;
                }
            }

            if (!hasBottomBoundary)
            {
                CloudX_VerticalColor c = new CloudX_VerticalColor();
                c.isPermanent = true;
                c.verticalFactor = 0.0f;
                c.color = Color.gray;
                // The new key is appended at the end; the sort below moves it into place.
                System.Array.Resize(ref verticalColors, verticalColors.Length + 1);
                verticalColors[verticalColors.Length - 1] = c;
            }

            bool hasTopBoundary = false;

            for (int i = 0; i < verticalColors.Length; ++i)
            {
                CloudX_VerticalColor c = verticalColors[i];
                if (c.isPermanent && c.verticalFactor == 1.0f)
                {
                    hasTopBoundary = true;
                    break;
                }
            }

            if (!hasTopBoundary)
            {
                CloudX_VerticalColor c = new CloudX_VerticalColor();
                c.isPermanent = true;
                c.verticalFactor = 1.0f;
                c.color = Color.white;
                System.Array.Resize(ref verticalColors, verticalColors.Length + 1);
                verticalColors[verticalColors.Length - 1] = c;
            }

            // Sorting is skipped when both boundaries already existed, leaving the existing order
            // untouched.
            if (!hasBottomBoundary || !hasTopBoundary)
            {
                SortVerticalColors();
            }
        }

        private void SortVerticalColors()
        {
            // Order is whatever CloudX_VerticalColor's comparison defines.
            System.Array.Sort(verticalColors);
        }

        //色の2次元配列は考えないものとする。
        private void CalVerticalColor()
        {
            // Four slots per cached particle; alpha is copied back from the mesh afterwards.
            Color[] caledColor = new Color[parts.Length * 4];
            for (int i = 0; i < parts.Length; i++)
            {
                ParticleDataX data = parts[i];
                Vector3 centerOffsetX;
                Vector3 centerOffsetY;
                // Half the particle size gives the corner offsets along its own x and y before
                // rotation.
                Vector2 tex = data.size * 0.5f;
                centerOffsetX = new Vector3(tex.x, 0, 0);
                centerOffsetY = new Vector3(0, tex.y, 0);
                //回転したら(回転がない場合は-90)~-90になる
                float diffX = data.VertsDataArray[0].position.x - data.VertsDataArray[1].position.x;
                float diffY = data.VertsDataArray[0].position.y - data.VertsDataArray[1].position.y;
                // Angle of the edge from vertex 1 to vertex 0 in degrees, less 90. Example: vertex
                // 0 straight above vertex 1 gives Atan2 of 90 degrees and rot of about 0, so the
                // offsets stay unrotated.
                float rot = Mathf.Atan2(diffY, diffX) * 180 / 3.14f - 90;
                Quaternion rotQ = Quaternion.Euler(0, 0, rot);
                Matrix4x4 mat = Matrix4x4.TRS(Vector3.zero, rotQ, Vector3.one);
                centerOffsetX = mat.MultiplyVector(centerOffsetX);
                centerOffsetY = mat.MultiplyVector(centerOffsetY);

                Transform camTrans = Cam;
                // Camera rotation followed by the inverse of this object's rotation carries the
                // offsets from view orientation into mesh-local space, giving the corners of a
                // camera-facing quad.
                Matrix4x4 worldviewMat = Matrix4x4.TRS(Vector3.zero, Quaternion.Inverse(this.transform.rotation) * camTrans.rotation, Vector3.one);
                centerOffsetX = worldviewMat.MultiplyVector(centerOffsetX);
                centerOffsetY = worldviewMat.MultiplyVector(centerOffsetY);

                Vector3 leftUp = data.center - centerOffsetX + centerOffsetY;
                Vector3 leftDown = data.center - centerOffsetX - centerOffsetY;
                Vector3 rightUp = data.center + centerOffsetX + centerOffsetY;
                Vector3 rightDown = data.center + centerOffsetX - centerOffsetY;
                int vertsCNT = i * 4;

                // Corner heights become factors against the bounding box, not against the
                // particle's own extent.
                float LuVer = HeightToVerticalFactor(leftUp.y);
                float LdVer = HeightToVerticalFactor(leftDown.y);
                float RuVer = HeightToVerticalFactor(rightUp.y);
                float RdVer = HeightToVerticalFactor(rightDown.y);

                Color c1 = VerticalColorAt(LuVer);
                Color c2 = VerticalColorAt(LdVer);
                Color c3 = VerticalColorAt(RuVer);
                Color c4 = VerticalColorAt(RdVer);
                // Written as leftUp, leftDown, rightUp, rightDown into each particle's four slots.
                caledColor[vertsCNT] = Tint * c1;
                caledColor[vertsCNT + 1] = Tint * c2;
                caledColor[vertsCNT + 2] = Tint * c3;
                caledColor[vertsCNT + 3] = Tint * c4;
            }



            Color[] originalColors = GetComponent<MeshFilter>().sharedMesh.colors;
            // Restores per-vertex alpha so only RGB changes; the loop runs over the mesh's color
            // count, which must not exceed the new array.
            for (int i = 0; i < originalColors.Length; i++)
            {
                caledColor[i].a = originalColors[i].a;
            }

            GetComponent<MeshFilter>().sharedMesh.colors = caledColor;
            // Refreshes the table after the lookups above, which therefore used the table from the
            // previous refresh by Initialize or an earlier pass.
            RecalculateVerticalColorFactors();
        }

        #endregion





        #region ShadingGroup

        /// <summary>
        /// Point in mesh-local space from which the direction to each corner is measured.
        /// </summary>
        public Vector3 ShadingCenter;

        [SerializeField]
        private Transform m_Sun;
        public Transform Sun
        {
            get
            {
                if (m_Sun == null)
                {
                    // Searches only while unassigned and keeps the first directional light
                    // returned; with none, m_Sun stays null and the search repeats on the next
                    // read.
                    Light[] lights = FindObjectsOfType<Light>();
                    for (int i = 0; i < lights.Length; ++i)
                    {
                        if (lights[i].type == LightType.Directional) //指向性ライトの場合
                        {
                            m_Sun = lights[i].transform;
                            break;
                        }
                    }
                }
                return m_Sun;
            }
            set
            {
                m_Sun = value;
            }
        }

        /// <summary>
        /// Sun's forward direction in this object's local space at unit length, refreshed by
        /// UpdateCurrentSunTransform at the start of each shading pass.
        /// </summary>
        private Vector3 m_NormalizedSunDirection;
        private Quaternion m_CurrentSunRotation;

        //-1から1で
        [SerializeField]
        public CloudX_ShadingColor[] shadingColors = new CloudX_ShadingColor[] { };


        [SerializeField]
        private float[] m_ShadingColorsInverseShadingFactors;

        //並びがランダムなら、sort,きちんとなってれば終了
        private void SortShadingColors()
        {
            System.Array.Sort(shadingColors);
        }

        private Color ShadingColorAt(float a_ShadingFactor)
        {
            int i = 0;

            // Same bracket search as VerticalColorAt, over shading factors from -1 to 1.
            for (; i < shadingColors.Length - 2; ++i)
            {
                if (shadingColors[i].shadingFactor <= a_ShadingFactor && a_ShadingFactor <= shadingColors[i + 1].shadingFactor)
                {
                    break;
                }
            }
            // Example: keys -1 white and 1 gray with factor 0 give an inverse gap of 0.5 and t =
            // (0 + 1) * 0.5 = 0.5, halfway between white and gray.
            float t = (a_ShadingFactor - shadingColors[i].shadingFactor) * m_ShadingColorsInverseShadingFactors[i];
            Color result = Color.Lerp(shadingColors[i].color, shadingColors[i + 1].color, t);

            return result;
        }


        private void RecalculateShadingColorFactors()
        {
            if (m_ShadingColorsInverseShadingFactors == null || m_ShadingColorsInverseShadingFactors.Length != shadingColors.Length - 1)
            {
                m_ShadingColorsInverseShadingFactors = new float[shadingColors.Length - 1];
            }
            for (int i = 0; i < m_ShadingColorsInverseShadingFactors.Length; ++i)
            {
                m_ShadingColorsInverseShadingFactors[i] = 1.0f / (shadingColors[i + 1].shadingFactor - shadingColors[i].shadingFactor);
            }
        }
        /// <summary>
        /// Weights for the combined pass; they are not normalized, so weights summing above 1 can
        /// push channels past 1.
        /// </summary>
        public float VerticalInfluence = 0.5f;
        public float ShadingInfluence = 0.5f;
        //色の2次元配列は考えないものとする。
        public void CalShadingColor()
        {
            // The sun direction must be current before the per-corner dot products below.
            UpdateCurrentSunTransform();
            Color[] calColor = new Color[parts.Length * 4];
            for (int i = 0; i < parts.Length; i++)
            {

                ParticleDataX data = parts[i];
                Vector3 centerOffsetX;
                Vector3 centerOffsetY;
                Vector2 tex = data.size * 0.5f;
                centerOffsetX = new Vector3(tex.x, 0, 0);
                centerOffsetY = new Vector3(0, tex.y, 0);
                //回転したら(回転がない場合は-90)~-90になる
                float diffX = data.VertsDataArray[0].position.x - data.VertsDataArray[1].position.x;
                float diffY = data.VertsDataArray[0].position.y - data.VertsDataArray[1].position.y;
                float rot = Mathf.Atan2(diffY, diffX) * 180 / 3.14f - 90;
                Quaternion rotQ = Quaternion.Euler(0, 0, rot);
                Matrix4x4 mat = Matrix4x4.TRS(Vector3.zero, rotQ, Vector3.one);
                centerOffsetX = mat.MultiplyVector(centerOffsetX);
                centerOffsetY = mat.MultiplyVector(centerOffsetY);

                Transform camTrans = Cam;
                Matrix4x4 worldviewMat = Matrix4x4.TRS(Vector3.zero, Quaternion.Inverse(this.transform.rotation) * camTrans.rotation, Vector3.one);
                centerOffsetX = worldviewMat.MultiplyVector(centerOffsetX);
                centerOffsetY = worldviewMat.MultiplyVector(centerOffsetY);

                Vector3 leftUp = data.center - centerOffsetX + centerOffsetY;
                Vector3 leftDown = data.center - centerOffsetX - centerOffsetY;
                Vector3 rightUp = data.center + centerOffsetX + centerOffsetY;
                Vector3 rightDown = data.center + centerOffsetX - centerOffsetY;
                int vertsCNT = i * 4;


                Vector3 shadingDir = ShadingCenter;
                // Unit direction from ShadingCenter to each corner; a corner exactly at the center
                // normalizes to zero and gets factor 0.
                Vector3 leftUpSD = (leftUp - shadingDir).normalized;
                Vector3 leftDownSD = (leftDown - shadingDir).normalized;
                Vector3 rightUpSD = (rightUp - shadingDir).normalized;
                Vector3 rightDownSD = (rightDown - shadingDir).normalized;
                // The dot with the sun's forward gives -1 for a corner on the side the light comes
                // from and 1 on the far side. Example: sun pointing straight down and corner
                // directly above center give dot((0,-1,0),(0,1,0)) = -1, the bottom key.
                float LuSh = Vector3.Dot(m_NormalizedSunDirection, leftUpSD);
                float LdSh = Vector3.Dot(m_NormalizedSunDirection, leftDownSD);
                float RuSh = Vector3.Dot(m_NormalizedSunDirection, rightUpSD);
                float RdSh = Vector3.Dot(m_NormalizedSunDirection, rightDownSD);

                Color lu = ShadingColorAt(LuSh);
                Color ld = ShadingColorAt(LdSh);
                Color ru = ShadingColorAt(RuSh);
                Color rd = ShadingColorAt(RdSh);
                Color c1 = lu;
                Color c2 = ld;
                Color c3 = ru;
                Color c4 =rd;

                calColor[vertsCNT] = Tint * c1;
                calColor[vertsCNT + 1] = Tint * c2;
                calColor[vertsCNT + 2] = Tint * c3;
                calColor[vertsCNT + 3] = Tint * c4;
            }
            Color[] originalColors = GetComponent<MeshFilter>().sharedMesh.colors;
            for (int i = 0; i < originalColors.Length; i++)
            {
                calColor[i].a = originalColors[i].a;
            }

            GetComponent<MeshFilter>().sharedMesh.colors = calColor;
            // The table refresh comes after the lookups, as in CalVerticalColor.
            RecalculateShadingColorFactors();
        }

        private void UpdateCurrentSunTransform()
        {
            Vector3 worldSpaceSunDirection;
            // The Sun getter may search the scene; with no directional light the direction falls
            // back to world forward.
            if (Sun != null)
            {
                m_CurrentSunRotation = Sun.transform.rotation;
                worldSpaceSunDirection = Sun.transform.forward;
            }
            else
            {
                m_CurrentSunRotation = Quaternion.identity;
                worldSpaceSunDirection = Vector3.forward;
            }

            // The inverse TRS carries the world direction into mesh space; MultiplyVector ignores
            // translation and normalizing removes the effect of scale.
            Matrix4x4 worldToLocalMatrix = TransformMatrix().inverse;
            m_NormalizedSunDirection = worldToLocalMatrix.MultiplyVector(worldSpaceSunDirection).normalized;
        }

        /// <summary>
        /// Same boundary logic as PrepareVerticalColors, but the range is -1 to 1 to match the dot
        /// product, with -1 defaulting to white and 1 to gray.
        /// </summary>
        private void PrepareShadingColors()
        {
            bool hasBottomBoundary = false;
            for (int i = 0; i < shadingColors.Length; ++i)
            {
                CloudX_ShadingColor c = shadingColors[i];
                if (c.isPermanent && c.shadingFactor == -1.0f)
                {
                    hasBottomBoundary = true;
                    break;
                }
            }

            if (!hasBottomBoundary)
            {
                CloudX_ShadingColor c = new CloudX_ShadingColor();
                c.isPermanent = true;
                c.shadingFactor = -1.0f;
                c.color = Color.white;
                System.Array.Resize(ref shadingColors, shadingColors.Length + 1);
                shadingColors[shadingColors.Length - 1] = c;
            }

            bool hasTopBoundary = false;


            for (int i = 0; i < shadingColors.Length; ++i)
            {
                CloudX_ShadingColor c = shadingColors[i];
                if (c.isPermanent && c.shadingFactor == 1.0f)
                {
                    hasTopBoundary = true;
                    break;
                }
            }

            if (!hasTopBoundary)
            {
                CloudX_ShadingColor c = new CloudX_ShadingColor();
                c.isPermanent = true;
                c.shadingFactor = 1.0f;
                c.color = Color.gray;
                System.Array.Resize(ref shadingColors, shadingColors.Length + 1);
                shadingColors[shadingColors.Length - 1] = c;
            }


            if (!hasBottomBoundary || !hasTopBoundary)
            {
                SortShadingColors();
            }
        }

        #endregion



        #region VerticalWithCalShading

        public void CalVerticalWithCalShadingColor()
        {
            // Same corner geometry as the single passes, with both lookups per corner; both tables
            // are refreshed at the end.
            UpdateCurrentSunTransform();
            Color[] calColor = new Color[parts.Length * 4];
            for (int i = 0; i < parts.Length; i++)
            {

                ParticleDataX data = parts[i];
                Vector3 centerOffsetX;
                Vector3 centerOffsetY;
                Vector2 tex = data.size * 0.5f;
                centerOffsetX = new Vector3(tex.x, 0, 0);
                centerOffsetY = new Vector3(0, tex.y, 0);
                //回転したら(回転がない場合は-90)~-90になる
                float diffX = data.VertsDataArray[0].position.x - data.VertsDataArray[1].position.x;
                float diffY = data.VertsDataArray[0].position.y - data.VertsDataArray[1].position.y;
                float rot = Mathf.Atan2(diffY, diffX) * 180 / 3.14f - 90;
                Quaternion rotQ = Quaternion.Euler(0, 0, rot);
                Matrix4x4 mat = Matrix4x4.TRS(Vector3.zero, rotQ, Vector3.one);
                centerOffsetX = mat.MultiplyVector(centerOffsetX);
                centerOffsetY = mat.MultiplyVector(centerOffsetY);

                Transform camTrans = Cam;
                Matrix4x4 worldviewMat = Matrix4x4.TRS(Vector3.zero, Quaternion.Inverse(this.transform.rotation) * camTrans.rotation, Vector3.one);
                centerOffsetX = worldviewMat.MultiplyVector(centerOffsetX);
                centerOffsetY = worldviewMat.MultiplyVector(centerOffsetY);

                Vector3 leftUp = data.center - centerOffsetX + centerOffsetY;
                Vector3 leftDown = data.center - centerOffsetX - centerOffsetY;
                Vector3 rightUp = data.center + centerOffsetX + centerOffsetY;
                Vector3 rightDown = data.center + centerOffsetX - centerOffsetY;
                int vertsCNT = i * 4;

                float LuVer = HeightToVerticalFactor(leftUp.y);
                float LdVer = HeightToVerticalFactor(leftDown.y);
                float RuVer = HeightToVerticalFactor(rightUp.y);
                float RdVer = HeightToVerticalFactor(rightDown.y);

                Vector3 shadingDir = ShadingCenter;
                Vector3 leftUpSD = (leftUp - shadingDir).normalized;
                Vector3 leftDownSD = (leftDown - shadingDir).normalized;
                Vector3 rightUpSD = (rightUp - shadingDir).normalized;
                Vector3 rightDownSD = (rightDown - shadingDir).normalized;
                float LuSh = Vector3.Dot(m_NormalizedSunDirection, leftUpSD);
                float LdSh = Vector3.Dot(m_NormalizedSunDirection, leftDownSD);
                float RuSh = Vector3.Dot(m_NormalizedSunDirection, rightUpSD);
                float RdSh = Vector3.Dot(m_NormalizedSunDirection, rightDownSD);

                Color verLu = VerticalColorAt(LuVer);
                Color verLd = VerticalColorAt(LdVer);
                Color verRu = VerticalColorAt(RuVer);
                Color verRd = VerticalColorAt(RdVer);
                Color shaLu = ShadingColorAt(LuSh);
                Color shaLd = ShadingColorAt(LdSh);
                Color shaRu = ShadingColorAt(RuSh);
                Color shaRd = ShadingColorAt(RdSh);

                // Weighted sum per corner. Example: weights 0.5 and 0.5 with vertical gray (0.5)
                // and shading white (1) give 0.25 + 0.5 = 0.75 per RGB channel before Tint.
                Color c1 = VerticalInfluence * verLu + ShadingInfluence * shaLu;
                Color c2 = VerticalInfluence * verLd + ShadingInfluence * shaLd;
                Color c3 = VerticalInfluence * verRu + ShadingInfluence * shaRu;
                Color c4 = VerticalInfluence * verRd + ShadingInfluence * shaRd;
                calColor[vertsCNT] = Tint * c1;
                calColor[vertsCNT + 1] = Tint * c2;
                calColor[vertsCNT + 2] = Tint * c3;
                calColor[vertsCNT + 3] = Tint * c4;
            }
            Color[] originalColors = GetComponent<MeshFilter>().sharedMesh.colors;
            for (int i = 0; i < originalColors.Length; i++)
            {
                calColor[i].a = originalColors[i].a;
            }

            GetComponent<MeshFilter>().sharedMesh.colors = calColor;
            RecalculateVerticalColorFactors();
            RecalculateShadingColorFactors();
        }

        #endregion



        #endregion
    }
}
