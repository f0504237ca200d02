/// <summary>
/// 作用：切换场景时，平行光不被删除
/// 当且仅当“场景平行光”的脚本附上时，该场景内的平行光不被删除
/// </summary>
using UnityEngine;

public class LightDontDestroy : MonoBehaviour {

    // Use this for initialization
    void Start ()
    {
        // The object survives scene loads; loading its own scene again creates another copy.
        DontDestroyOnLoad(this.gameObject);	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
