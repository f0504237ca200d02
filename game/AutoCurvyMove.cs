/*
 * Moves the object in a horizontal circle of circleRadius around a centre given to ResetBeginMove,
 * advancing the angle by speed radians per second in Update. Stop, disabling or destroying ends
 * the motion. Stop also puts the object back at its parent's origin.
 */
using UnityEngine;
using MUEngine.Implement;

public class AutoCurvyMove : MonoBehaviour
{
    public float speed = 2f;
    public float circleRadius = 1f;
    private int moveType = 0;
    private bool isBeging = false;
    private float paramFactor = 0f;
    private Vector3 circleCenter = Vector3.zero;

    public void ResetBeginMove(Vector3 pos1, int type = 0, float radius = 1f)
    {
        moveType = type;
        circleCenter = pos1;
        circleRadius = radius;
        isBeging = true;
        // The angle restarts at 0, where the offset is (0, 0, radius).
        paramFactor = 0;
    }

    public void Stop()
    {
        isBeging = false;
        // Zero local position means the parent's origin, not the circle centre.
        if (transform != null)
            transform.localPosition = Vector3.zero;
    }
	// Use this for initialization
	void Awake() {
	
	}

    void Start()
    {
        
    }
	
	// Update is called once per frame
	void Update () {
        if (!isBeging || transform == null)
            return;
        // The angle is in radians; for example, speed 2 completes a lap in about 3.14 seconds (2π
        // / 2).
        paramFactor = paramFactor + Time.deltaTime * speed;
        float y = circleRadius * Mathf.Sin((paramFactor));
        float x = circleRadius * Mathf.Cos((paramFactor));
        // Sine goes to x and cosine to z, so the object starts on the +z side of the centre.
        Vector3 offPos = new Vector3(y, 0, x);
        transform.position = circleCenter + offPos;
    }
    void LateUpdate() 
    {
    
    }
	
	void OnDisable()
    {
        isBeging = false;
    }

    void OnEnable()
    {

    }
    void OnDestroy()
    {
        isBeging = false;
    }
}
