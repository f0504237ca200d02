/*
 * Downloads a JSON list of scenes, each with a duration and 2D waypoints, and plays them in order:
 * it requests the scene switch, waits, rebuilds ground-level waypoints by raycasting, and walks
 * the actor from point to point each time it stops moving. Update counts down the time shown by
 * OnGUI and nudges the actor on when the main camera stays still across several checks. After the
 * last scene's time runs out the GameObject destroys itself. No movement happens until
 * CreateConnectToActor has supplied an actor.
 */
using PelvaVio;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ProfilerAutoMove : MonoBehaviour
{
    const string jsonUrl = "http://profiler.example:9090/pathData.json";
    /// <summary>
    /// Parsed scenes in play order; null when parsing rejects the text, in which case Init starts
    /// nothing.
    /// </summary>
    List<SceneData> dataList;
    int sceneIndex;

    /// <summary>
    /// Created in Init before any rebuild; MoveToNextPos treats null or empty as nothing to do.
    /// </summary>
    List<Vector3> pos3DList;
    /// <summary>
    /// MoveToNextPos increments before reading, so after RefleshPosList sets 0 the first move goes
    /// to point 1, or to point 0 when there is only one point.
    /// </summary>
    int posIndex;

    LuaMUActorEntity actor;

    /// <summary>
    /// Reset from the scene's duration by EnterNextLevel and counted down in Update, only for the
    /// on-screen label.
    /// </summary>
    float remainTime;

    GUIStyle labStyle;
    Rect ScreenPos;

    /// <summary>
    /// One shared instance reused by every actorReconnect as the fixed pause between a scene switch
    /// and rebuilding waypoints.
    /// </summary>
    private WaitForSeconds waitForSceneLoaded = new WaitForSeconds(10);

    /// <summary>
    /// Seconds between stall checks, and also the amount added to camHasStopTime per unchanged
    /// check.
    /// </summary>
    const int checkErrorFreq = 3;

    float timer;
    /// <summary>
    /// Grows in steps of 3: values 6, 9, 12 and 15 fall in Update's window, so a stall gets up to
    /// four nudges, and from 18 on nothing is tried until the camera moves again.
    /// </summary>
    int camHasStopTime;
    Vector3 oldPos = Vector3.zero;
    Vector3 newPos = Vector3.zero;

    /// <summary>
    /// sn is what gets passed to OnTempSwitchScene, time is the scene's length in seconds, and
    /// posList holds horizontal x and z coordinates.
    /// </summary>
    public class SceneData
    {
        public string sceneName = "SceneTemp";
        public int sn;
        public int time;
        public List<Vector2> posList = new List<Vector2>();
    }

    /// <summary>
    /// The label box is 200 by 80, centred horizontally 50 pixels from the top; no scene switching
    /// starts until the download finishes.
    /// </summary>
    void Start()
    {
        this.labStyle = new GUIStyle();
        this.labStyle.fontSize = 20;
        this.labStyle.alignment = TextAnchor.UpperCenter;
        this.labStyle.normal.textColor = Color.red;
        this.ScreenPos = new Rect(Screen.width / 2 - 100, 50, 200, 80);

        StartCoroutine(LoadJson());
    }

    void Update()
    {
        remainTime -= Time.deltaTime;

        timer += Time.deltaTime;
        if (timer > checkErrorFreq)
        {
            //检查是否卡住没动的场景
            newPos = Camera.main.transform.position;
            // Unity's Vector3 equality is approximate, treating positions within about 1e-5 as
            // equal, so tiny drift still counts as stopped.
            if (oldPos == newPos)
            {
                camHasStopTime += checkErrorFreq;
            }
            else
            {
                camHasStopTime = 0;
            }

            if (camHasStopTime >= 5 && camHasStopTime <= 15)//摄像机卡住周期处理
            {
                MoveToNextPos();
            }
            // Stored after any nudge, so the next check measures movement from this sample.
            oldPos = newPos;
            timer = 0;

        }
    }

    /// <summary>
    /// Unsubscribing keeps the actor's event from calling back into a destroyed component.
    /// </summary>
    private void OnDestroy()
    {
        if (actor != null)
        {
            actor.OnUserStopMove -= MoveToNextPos;
        }
    }

    IEnumerator LoadJson()
    {
        WWW www = new WWW(jsonUrl);
        yield return www;

        // A failed download is only logged, leaving the component idle apart from Update's stall
        // checks.
        if (www.error != null)
        {
            //download failed
            Debug.LogError("failed to download json");
        }
        else
        {
            string json = www.text;
            Init(json);
        }

    }

    /// <summary>
    /// Starts at scene 0 by beginning the actor rebind, which waits before building waypoints,
    /// requesting the scene switch, and starting the timer that leads to the next scene.
    /// </summary>
    void Init(string json)
    {
        dataList = GetSceneDataListFromJson(json);
        if (dataList != null && dataList.Count > 0)
        {
            pos3DList = new List<Vector3>();
            sceneIndex = 0;
            StartCoroutine(actorReconnect());

            LuaInputMod.Instance().OnTempSwitchScene(dataList[sceneIndex].sn);
            StartCoroutine(EnterNextLevel(dataList[0].time));
        }
    }

    /// <summary>
    /// Cycles through the waypoints: with 3 points the order after a rebuild is 1, 2, 0, 1 and so
    /// on. Callers are the actor's stop event, actorReconnect and Update's stall check.
    /// </summary>
    void MoveToNextPos()
    {
        if (pos3DList == null || pos3DList.Count == 0)
        {
            Debug.Log("coord列表为空");
            return;
        }

        posIndex++;
        if (posIndex > pos3DList.Count - 1)
            posIndex = 0;

        Vector3 dest = pos3DList[posIndex];

        if (actor != null)
            actor.MoveClose(dest, null, 1f);
    }

    /// <summary>
    /// Relies on pos3DList already existing, which Init ensures before starting any rebind.
    /// </summary>
    void RefleshPosList()
    {
        pos3DList.Clear();
        posIndex = 0;

        List<Vector2> posList = dataList[sceneIndex].posList;

        for (int i = 0; i < posList.Count; i++)
            pos3DList.Add(GetWorldPos(posList[i]));

    }

    /// <summary>
    /// Only stores the actor; the stop-event subscription happens when actorReconnect finishes its
    /// wait, so an actor supplied after that point is not driven until the next scene.
    /// </summary>
    public void CreateConnectToActor(LuaMUActorEntity _actor)
    {
        actor = _actor;
    }

    /// <summary>
    /// JSON x and y become world x and z, with the height taken from the ground below; for example
    /// (120, 45) becomes (120, h, 45).
    /// </summary>
    Vector3 GetWorldPos(Vector2 coord)
    {
        float height = GetHeight(new Vector3(coord.x, 1000, coord.y));

        return new Vector3(coord.x, height, coord.y);
    }

    /// <summary>
    /// Casts straight down from y = 1000 for 1024 units, so only the walk-surface layer between
    /// 1000 and -24 is found. RaycastAll returns hits unordered, hence the search for the nearest;
    /// with no hit the height is 0.
    /// </summary>
    private float GetHeight(Vector3 position)
    {
        position.y = 1000;

        Vector3 direction = new Vector3(0, -1, 0);
        Ray ray = new Ray(position, direction);
        int distance = 1024;

        RaycastHit[] terrainHits = Physics.RaycastAll(ray, distance, 1 << LayerDef.Walk_Surface);

        float minDis = distance;
        Vector3 point = Vector3.zero;
        foreach (RaycastHit hit in terrainHits)
        {
            if (hit.distance < minDis)
            {
                minDis = hit.distance;
                point = hit.point;
            }
        }

        return point.y;
    }

    /// <summary>
    /// remainTime comes from dataList rather than the time argument, which matches because every
    /// caller passes the same scene's duration. After the last scene DestroyImmediate ends the run
    /// and triggers OnDestroy.
    /// </summary>
    IEnumerator EnterNextLevel(int time)
    {
        remainTime = dataList[sceneIndex].time;

        yield return new WaitForSeconds(time);

        sceneIndex++;

        if (sceneIndex <= dataList.Count - 1)
        {
            StartCoroutine(actorReconnect());
            LuaInputMod.Instance().OnTempSwitchScene(dataList[sceneIndex].sn);
            StartCoroutine(EnterNextLevel(dataList[sceneIndex].time));
        }
        else
        {
            Debug.Log("结束性能监测");
            DestroyImmediate(this.gameObject);
        }
    }

    /// <summary>
    /// Detaching the handler before reattaching keeps it from being subscribed twice across scenes.
    /// </summary>
    IEnumerator actorReconnect()
    {
        if (actor != null)
        {
            actor.OnUserStopMove -= MoveToNextPos;
            // With the list empty, stall nudges during the switch only log and return.
            pos3DList.Clear();
        }

        yield return waitForSceneLoaded;

        RefleshPosList();
        if (actor != null)
        {
            actor.OnUserStopMove += MoveToNextPos;
            MoveToNextPos();
        }
    }

    void OnGUI()
    {
        // The cast truncates, so 4.7 seconds shows as 4.
        GUI.Label(ScreenPos, "remainTime=" + (int)remainTime, labStyle);
    }

    #region Json解析
    /// <summary>
    /// Returns null when the four key counts do not add up to four times the sceneName count; a
    /// non-numeric sn or time makes int.Parse throw.
    /// </summary>
    List<SceneData> GetSceneDataListFromJson(string json)
    {
        List<SceneData> dataList = new List<SceneData>();

        List<string> sceneNameList = GetValueListFromJson(json, "sceneName");
        List<string> snList = GetValueListFromJson(json, "sn");
        List<string> timeList = GetValueListFromJson(json, "time");
        List<string> posListList = GetValueListFromJson(json, "posList");

        if (sceneNameList.Count * 4 != sceneNameList.Count + snList.Count + timeList.Count + posListList.Count)
        {
            Debug.LogError("json解析各属性数目不符！");
            return null;
        }

        for (int i = 0; i < sceneNameList.Count; i++)
        {
            SceneData data = new SceneData();
            data.sceneName = sceneNameList[i];
            data.sn = int.Parse(snList[i]);
            data.time = int.Parse(timeList[i]);

            //解析posList
            string posListStr = posListList[i];
            List<Vector2> posCoord = new List<Vector2>();

            // Points are written as x_y and separated by commas: 12.5_30,40_8 gives (12.5, 30) and
            // (40, 8), with empty pieces from doubled commas dropped.
            string[] posStrArray = posListStr.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int index = 0; index < posStrArray.Length; index++)
            {
                string[] coord = posStrArray[index].Split('_');
                float x = float.Parse(coord[0]);
                float y = float.Parse(coord[1]);

                posCoord.Add(new Vector2(x, y));
            }
            data.posList = posCoord;

            dataList.Add(data);
        }

        return dataList;
    }

    /// <summary>
    /// Collects every value of one key by plain substring search, cutting the text after each
    /// match. If all four keys are missing, every list is empty, the count check passes as 0 equals
    /// 0, and Init then starts nothing.
    /// </summary>
    List<string> GetValueListFromJson(string json, string valueName)
    {
        List<string> valueList = new List<string>();

        while (true)
        {
            int endIndex = json.Length - 1;
            string value = GetFirstValueFromJson(json, valueName, out endIndex);

            if (value == null)
                break;

            valueList.Add(value);
            // For a plain value the next pass starts at its comma, and for an array it starts just
            // past the closing bracket.
            json = json.Substring(endIndex);
        }

        if (valueList.Count == 0)
        {
            Debug.LogError("can't find the " + valueName + " from json!");
        }

        return valueList;
    }

    /// <summary>
    /// For "time":30, the match starts at time, the slice up to the comma is time":30, and dropping
    /// name length plus 2 (six characters) leaves 30.
    /// </summary>
    string GetFirstValueFromJson(string json, string valueName, out int endIndex)
    {
        int startIndex = json.IndexOf(valueName);

        if (startIndex == -1)
        {
            endIndex = json.Length - 1;
            return null;
        }

        // A scalar value must be followed by a comma. Otherwise the slice runs to the end of the
        // text.
        endIndex = json.IndexOf(',', startIndex);
        if (endIndex == -1)
            endIndex = json.Length;

        int chopLength = valueName.Length + 2;

        string value = json.Substring(startIndex, endIndex - startIndex);
        // For "posList":["1_2","3_4"] the slice grows to the first ']' in the remaining text, and
        // stripping quotes and brackets leaves 1_2,3_4.
        if (value.Contains("["))//如果是数组，则加上括号判断
        {
            endIndex = json.IndexOf("]") + 1;
            value = json.Substring(startIndex, endIndex - startIndex);
        }

        value = value.Substring(chopLength, value.Length - chopLength);

        value = value.Replace("\"", string.Empty);
        value = value.Replace("[", string.Empty);
        value = value.Replace("]", string.Empty);

        return value;
    }
    #endregion
}
