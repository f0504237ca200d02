/*
 * Pools three footprint objects, which exist only once IsMajor is set true, and shows them at this
 * object's position. ShowFootPrint takes a free slot from the stack, places the print facing
 * backwards and stamps its material with the level time. Update ages each shown print and, after
 * more than one second, parks it far away and returns its slot. The preview methods reuse slot 0
 * with a "_preview" shader value, and SetFootPrintTexture applies one texture to every pooled
 * material. Every entry point returns early unless IsMajor was set true, because only that setter
 * fills footPrints, _mats and the pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FootPrint : MonoBehaviour
{
    public GameObject[] footPrints;
    private Material[] _mats;
    private Transform _transform;
    private int _lengthTemp;
    private bool _isMajor;
    /// <summary>
    /// Indices of pooled prints that are free to show; ShowFootPrint does nothing while this is
    /// empty.
    /// </summary>
    Stack<int> _unUsed = new Stack<int>();
    /// <summary>
    /// _showList and _timeList are parallel: entry i of each describes the same visible print, so
    /// they are always added to and removed from together.
    /// </summary>
    List<int> _showList = new List<int>();
    List<float> _timeList = new List<float>();

    /// <summary>
    /// Only a true value builds the pool; a false value just stores the flag, which makes every
    /// method skip its work.
    /// </summary>
    public bool IsMajor
    {
        set
        {
            if (value)
            {
                GameObject fp = Object.Instantiate(
                    UnityEngine.Resources.Load("FootPrint", typeof(GameObject)) as GameObject);
                // The prefab copy is parked far off-screen, so it stays out of sight until it is
                // placed.
                fp.transform.position = new Vector3(10000f, 10000f, 10000f);
                footPrints = new GameObject[3];
                footPrints[0] = fp;
                footPrints[1] = Object.Instantiate(fp);
                footPrints[2] = Object.Instantiate(fp);
                // The prints survive scene loads, so OnDestroy and OnDisable destroy them
                // explicitly.
                Object.DontDestroyOnLoad(footPrints[0]);
                Object.DontDestroyOnLoad(footPrints[1]);
                Object.DontDestroyOnLoad(footPrints[2]);
                _transform = this.transform;
                int length = footPrints.Length;
                _mats = new Material[length];
                for (int i = 0; i < length; i++)
                {
                    Renderer r = footPrints[i].GetComponent<Renderer>();
                    _mats[i] = r.material;
                    _unUsed.Push(i);
                }
            }
            _isMajor = value;
        }
    }

    void Start ()
    {
    }
    public void ShowFootPrintPreview(Vector3 offSet)
    {
        if (!_isMajor)
            return;
        if (_mats.Length < 1)
            return;
        footPrints[0].transform.position = _transform.position + offSet;
        _mats[0].SetFloat("_preview",1f);
    }
    public void HideFootPrintPreview()
    {
        if (!_isMajor)
            return;
        if (_mats.Length < 1)
            return;
        footPrints[0].transform.position = _transform.position;
        _mats[0].SetFloat("_preview", 0f);
    }
    public void SetFootPrintTexture(Texture tex)
    {
        if (!_isMajor)
            return;
        for (int length = _mats.Length, i = 0; i < length; i++)
        {
            _mats[i].SetTexture("_MainTex", tex);
        }
    }
    // Update is called once per frame
    void Update ()
    {
        if (!_isMajor)
            return;
        _lengthTemp = _showList.Count;
        for (int i = 0; i < _lengthTemp; i++)
        {
            Transform printTransform = footPrints[_showList[i]].transform;
            _timeList[i] += Time.deltaTime;
            if (_timeList[i] > 1)
            {
                _unUsed.Push(_showList[i]);
                // Translate moves the print relative to where it was shown, about 10000 units
                // along each of its local axes.
                printTransform.Translate(10000,10000,10000);
                _showList.RemoveAt(i);
                _timeList.RemoveAt(i);
                // After RemoveAt, the next entry has shifted into slot i; stepping i and the
                // cached count back keeps it from being skipped.
                i--;
                _lengthTemp--;
            }
        }
    }
    void ShowFootPrint(int n)
    {
        if (!_isMajor)
            return;
        if (_unUsed.Count == 0)
            return;
        int index = _unUsed.Pop();
        Transform printTransform = footPrints[index].transform;
        printTransform.position = _transform.position;
        // The print faces opposite to the owner's forward direction.
        printTransform.forward = -_transform.forward;
        _showList.Add(index);
        _timeList.Add(0);

        _mats[index].SetFloat("_TimeStamp", Time.timeSinceLevelLoad);
    }
    void OnDestroy()
    {
        if (footPrints == null)
            return;
        for (int i = 0; i < footPrints.Length; i++)
        {
            GameObject.DestroyImmediate(footPrints[i], true);
        }
        footPrints = null;
    }
    void OnDisable()
    {
        if (footPrints == null)
            return;
        for (int i = 0; i < footPrints.Length; i++)
        {
            GameObject.DestroyImmediate(footPrints[i], true);
        }
        footPrints = null;
        // Removes this component as well; OnDestroy then finds footPrints null and returns.
        Destroy(this);
    }
}
