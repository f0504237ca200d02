using UnityEngine;
using Aliyun.OSS.Helper;

/// <summary>
/// Start and Update are empty, so attaching this does nothing.
/// </summary>
public class OssTest : MonoBehaviour {

	// Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
