/*
 * Draws a filled pentagon as a UI graphic, split into four quads that all share the centre point.
 * InitWidget computes corner and edge-midpoint positions and stores sixteen positions and matching
 * colors in parallel lists. OnFillVBO turns those lists into vertices through UpdateVertex. Update
 * marks the vertices dirty every frame, so the mesh is rebuilt from the stored lists each frame,
 * and nothing is drawn until InitWidget has filled them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MU;
using MUHelper;
namespace PelvaVio
{
    public class UIPropWidget : MaskableGraphic
    {
        /// <summary>
        /// Parallel to _colorList: entry i of each list gives the position and color of vertex i.
        /// </summary>
        private List<Vector2> _currentList = new List<Vector2>();
        private List<Color> _colorList = new List<Color>();
       
        public Color color0;
        public Color color1;
        public Color color2;

        public Color color3;

        public Color color4;
        public Color color5;
        public Color color6;

        public Color color7;
        public Color color8;

        /// <summary>
        /// Four quads of four vertices each; UpdateVertex reads exactly this many entries from both
        /// lists.
        /// </summary>
        const int VERTEX_SIZE = 16;
        Vector2 vec0;
        Vector2 vec1;
        Vector2 vec2;
        Vector2 vec3;
        Vector2 vec4;
        Vector2 vec5;
        Vector2 vec6;
        Vector2 vec7;
        Vector2 vec8;

        float cos18;
        float sin18;
        float cos36;
        float sin36;

        /// <summary>
        /// Scales every corner distance; with lengths of 100 and a rate of 0.65, the corners lie 65
        /// units from the centre.
        /// </summary>
        public float rate;

        void Update()
        {
            SetVerticesDirty();
        }


        /// <summary>
        /// Replaces every stored color with cyan, including the ones just copied from the color
        /// fields. Positions are already computed when this runs, so the rate set here is only read
        /// by the next InitWidget.
        /// </summary>
        void SetInitData()
        {
            for (int i = 0; i < _colorList.Count; i++)
            {
                _colorList[i] = new Color(0.0f, 1, 1, 1);
            }
            rate = 0.65f;
        }

        public void InitWidget()
        {
            _currentList.Clear();

            SetVerticesDirty();

            var angle36 = System.Math.PI / 5.0f;
            var angle18 = System.Math.PI / 10.0;

            cos18 = Mathf.Cos((float)angle18);
            sin18 = Mathf.Sin((float)angle18);

            cos36 = Mathf.Cos((float)angle36);
            sin36 = Mathf.Sin((float)angle36);

            int longaxis_length = 100;
            int shortaxis_length = 100;
            int longaxis_length2 = 100;
            int shortaxis_length2 = 100;

           
            vec0 = new Vector2(0, 0);
            vec1 = new Vector3(0, (shortaxis_length) * rate);
            // Example at rate 0.65: cos18 ≈ 0.951 and sin18 ≈ 0.309 put the upper-left corner near
            // (-61.8, 20.1), while vec1 is (0, 65).
            vec3 = new Vector3(-longaxis_length * cos18 * rate, longaxis_length * sin18 * rate);
            vec2 = new Vector3((vec3.x + vec1.x) * 0.5f, (vec3.y + vec1.y) * 0.5f);

            vec4 = new Vector3(longaxis_length2 * cos18 * rate, longaxis_length2 * sin18 * rate);
            vec5 = new Vector3((vec4.x + vec1.x) * 0.5f, (vec4.y + vec1.y) * 0.5f);

            // At rate 0.65 the lower corners sit near (∓38.2, -52.6), and vec7 is the bottom
            // midpoint between them.
            vec6 = new Vector2(-shortaxis_length2 * sin36 * rate, -shortaxis_length2 * cos36 * rate);
            vec8 = new Vector2(shortaxis_length2 * sin36 * rate, -shortaxis_length2 * cos36 * rate);
            vec7 = new Vector3((vec6.x + vec8.x) * 0.5f, (vec6.y + vec8.y) * 0.5f);

           
            // Each group of four starts at the centre and covers one wedge; together the four
            // wedges fill the pentagon.
            _currentList.Add(vec0);
            _currentList.Add(vec1);
            _currentList.Add(vec2);
            _currentList.Add(vec3);


            _colorList.Add(color0);
            _colorList.Add(color1);
            _colorList.Add(color2);
            _colorList.Add(color3);


            _currentList.Add(vec0);
            _currentList.Add(vec4);
            _currentList.Add(vec5);
            _currentList.Add(vec1);

            _colorList.Add(color0);
            _colorList.Add(color4);
            _colorList.Add(color5);
            _colorList.Add(color1);

            _currentList.Add(vec0);
            _currentList.Add(vec3);
            _currentList.Add(vec6);
            _currentList.Add(vec7);

            _colorList.Add(color0);
            _colorList.Add(color3);
            _colorList.Add(color6);
            _colorList.Add(color7);

            _currentList.Add(vec0);
            _currentList.Add(vec7);
            _currentList.Add(vec8);
            _currentList.Add(vec4);

            _colorList.Add(color0);
            _colorList.Add(color7);
            _colorList.Add(color8);
            _colorList.Add(color4);


            SetInitData();

            SetVerticesDirty();

            TestLua();
        }
      
        void UpdateVertex(List<UIVertex> vbo ,List<Vector2> list)
        {
            for(int i=0; i<VERTEX_SIZE; i++)
            {
                // An empty list yields no vertices; otherwise both lists must hold at least
                // VERTEX_SIZE entries.
                if (list.Count > 0)
                {
                    UIVertex vert = UIVertex.simpleVert;
                    vert.color = _colorList[i];
                    vert.position = list[i];
                    vbo.Add(vert);
                }
            }
        }

        public void TestLua()
        {
        }

        protected override void OnFillVBO(List<UIVertex> vbo)
        {
            UpdateVertex(vbo,_currentList);
        }
    }
}
