using UnityEngine;

/// <summary>
/// Does nothing yet, since both Unity callbacks are empty.
/// </summary>
public class PostEffectToneMapping : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
   
    // Update is called once per frame
    void Update()
    {
        
    }
}
