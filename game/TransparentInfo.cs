/*
 * Serializable settings of the same kinds DissolveArea uses: name, shader, alpha, box offset and
 * size, billboard flag and threshold.
 */
using UnityEngine;

[System.Serializable]
public class TransparentInfo
{
    public bool isSelf;
    public string name;
    public Shader shader;
    public float alpha;

    public Vector3 offset;
    public Vector3 size;

    public bool IsBillboard;//UVSprite

    public float threshold = 0.4f;
}
