/*
 * Measures frame rate and draws it on screen together with the LuaRoot.LuaModDebug text. Update
 * counts frames and turns them into an FPS sample once more than f_UpdateInterval seconds of real
 * time have passed. Every five samples are averaged into the AVR value, and OnGUI only reads these
 * fields.
 */
using UnityEngine;
using PelvaVio;
public class ShowFPS : MonoBehaviour
{
    public float f_UpdateInterval = 0.5f;

    private void Awake()
    {
        SetScreen();
        // Caps the LOD of every shader at 200, so SubShaders above that LOD are skipped for the
        // whole app.
        Shader.globalMaximumLOD = 200;
    }

    float f_LastInterval;
    int i_Frames;
    float f_Fps;

    float f_Fps_avr;

    float f_Fps_out;
    int avrScale;

    GUIStyle style;
    GUIStyle luaStyle;
    void Start()
    {
        f_LastInterval = Time.realtimeSinceStartup;
        i_Frames = 0;

        avrScale = 0;
        f_Fps_avr = 0;
        f_Fps_out = 0;
        style = new GUIStyle();
        style.normal.textColor = new Color(1, 0, 0);
        style.fontSize = 20;

        luaStyle = new GUIStyle();
        luaStyle.normal.textColor = new Color(1, 1, 0);
        luaStyle.fontSize = 16;
        luaStyle.fontStyle = FontStyle.Bold;
        Invoke("LightFaceInit", 1);
    }


    void OnGUI()
    {
        GUI.Label(new Rect(0, 0, 100, 20), "FPS:" + f_Fps.ToString("f2"), style);

        GUI.Label(new Rect(0, 25, 100, 20), "AVR:" + f_Fps_out.ToString("f2"), style);

        GUI.Label(new Rect(0, 100, 300, 500), LuaRoot.LuaModDebug, luaStyle);
    }
    void LightFaceInit()
    {
    }

    // Update is called once per frame
    void Update()
    {
        ++i_Frames;

        // realtimeSinceStartup ignores Time.timeScale. For example, 31 frames in 0.52 s give about
        // 59.6 FPS.
        if (Time.realtimeSinceStartup > (f_LastInterval + f_UpdateInterval))
        {
            f_Fps = i_Frames / (Time.realtimeSinceStartup - f_LastInterval);

            i_Frames = 0;
            f_LastInterval = Time.realtimeSinceStartup;

            ++avrScale;
            f_Fps_avr += f_Fps;
            // Samples of 58, 60, 61, 59 and 62 give an AVR of 60. AVR shows 0 until the first five
            // samples are in.
            if (avrScale == 5)
            {
                f_Fps_out = f_Fps_avr / 5;
                avrScale = 0;
                f_Fps_avr = 0;
            }
        }

    }
    void SetScreen()
    {
    }


}
