/*
 * Debug overlay that switches groups of scene objects and UI components on and off from IMGUI
 * buttons. Start scans the scene once and files objects into lists by exact name, or last by a
 * "UI-" substring. Buttons either use those stored lists or look objects up by name or type when
 * they are pressed. The "leaf" button flips the flag that makes Update return at once.
 */
using System.Collections.Generic;
using TerrainX;
using UnityEngine;

public class ShaderTest : MonoBehaviour
{
    float buttonWidth = 100;
    float buttonHeight = 50;

    float buttonX;
    float buttonY;
    LightFaceEffect lfe;

    List<GameObject> _sm = new List<GameObject>();
    List<GameObject> _zb = new List<GameObject>();
    List<GameObject> _effect = new List<GameObject>();
    List<GameObject> _ui = new List<GameObject>();
    List<GameObject> _terrain = new List<GameObject>();
    List<GameObject> _systemEvent = new List<GameObject>();

    void Start()
    {
        buttonX = (Screen.width - buttonWidth) / 2;
        buttonY = 50;

        // FindObjectsOfType returns only active objects, so anything inactive at Start never
        // reaches a list. The "UI-" test comes last, so an exact name match always wins.
        GameObject[] GOArray = GameObject.FindObjectsOfType<GameObject>();
        for (int i = 0; i < GOArray.Length; i++)
        {
            string name = GOArray[i].name;
            if (name == "zb")
            {
                // The list keeps its references after these objects are deactivated, so the zb
                // button can switch them back on even though a fresh search would not find them.
                _zb.Add(GOArray[i]);
            }
            else if (name == "sm")
            {
                _sm.Add(GOArray[i]);
            }
            else if (name == "effect")
            {
                _effect.Add(GOArray[i]);
            }
            else if (name == "LOD_0")
            {
                _terrain.Add(GOArray[i]);
            }
            else if (name == "Combine Object")
            {
                _systemEvent.Add(GOArray[i]);
            }
            else if(name.Contains("UI-"))
            {
                _ui.Add(GOArray[i]);
            }
        }

        uiroot = GameObject.Find("UI Root");

        a = new GameObject();
        b = new GameObject();
    }

    GameObject uiroot;
    GameObject a;
    GameObject b;
    bool openuieffect = false;
    void Update()
    {
        if (openuieffect)
            return;

        for (int i = 0; i < 9999; i++)
        {
            if (object.ReferenceEquals(a, null))
            {
                continue;
            }
        }
    }

    /// <summary>
    /// Transform.Find with a plain name searches direct children only. This flips the first direct
    /// child named name, then repeats for every child. Each level below parent therefore gets its
    /// first match toggled once, and a toggled child is still descended into.
    /// </summary>
    void SetChildActiveWithName(GameObject parent, string name)
    {
        Transform t = parent.transform.Find(name);
        if (t != null)
        {
            t.gameObject.SetActive(!t.gameObject.activeSelf);
        }

        for (int i = 0; i < parent.transform.childCount; i++)
        {
            SetChildActiveWithName(parent.transform.GetChild(i).gameObject, name);
        }
    }
    private void OnGUI()
    {
        
        // The buttons are drawn only outside the Windows editor and Windows player; on those two
        // platforms nothing appears.
        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.WindowsPlayer)
        {
            if (GUI.Button(new Rect(0, 50, 70, 30), "zb"))
            {
                for (int i = 0; i < _zb.Count; i++)
                {
                    _zb[i].SetActive(!_zb[i].activeSelf);
                }
            }

            if (GUI.Button(new Rect(0, 90, 70, 30), "sm"))
            {
                // GameObject.Find returns only active objects, so once this hides UICamera, a
                // later press finds nothing and it stays hidden.
                GameObject sm_obj = GameObject.Find("UICamera");
                if (sm_obj != null)
                {
                    sm_obj.SetActive(!sm_obj.activeSelf);
                }
            }

            if (GUI.Button(new Rect(0, 130, 70, 30), "ui"))
            {
                // Unlike the other buttons, this one only disables every AdvancedText and never
                // re-enables them.
                CALTATRA.AdvancedText[] topX = UnityEngine.Object.FindObjectsOfType<CALTATRA.AdvancedText>();
                for (int i = 0; i < topX.Length; i++)
                    topX[i].enabled = false;
            }

            if (GUI.Button(new Rect(0, 170, 70, 30), "地形"))
            {
                // TerrainX is looked up on each press. If it is missing or inactive, nothing is
                // toggled.
                GameObject terrainGameObject = GameObject.Find("TerrainX");
                
                if (terrainGameObject != null)
                {
                    SetChildActiveWithName(terrainGameObject, "LOD_0");
                }
            }

            if (GUI.Button(new Rect(0, 210, 70, 30), "Main"))
            {
                // Flips enabled on every active UI Shadow, so a second press restores them.
                var sh = UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Shadow>();
                for (int i = 0; i < sh.Length; i++)
                    sh[i].enabled = !sh[i].enabled;
            }

            if (GUI.Button(new Rect(0, 250, 70, 30), "leaf"))
            {
                // Update reads this flag and returns early while it is true.
                openuieffect = !openuieffect;
            }
        }
    }
}
