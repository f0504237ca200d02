/*
 * Gives a renderer a second material set built on one transparent shader, each copying the
 * original's main texture. Solid restores the originals. Transparent swaps in the copies only when
 * the object's position, projected through a view matrix built from the main camera's axes and
 * then its projection matrix, lands low on screen.
 */
using UnityEngine;

[RequireComponent(typeof(Renderer))]
public class TransparentObject : MonoBehaviour {
    private Material[] transparentMatArray;
    private Material[] oldMatArray;
    private Renderer mMeshRenderer; // 有UnityEngine.Renderer类型的属性

    void Start() {
        Shader _shader = Shader.Find("MU/Transparent Object");
        // If the shader or renderer is missing, mMeshRenderer stays null and both public methods
        // do nothing.
        if (_shader == null) return;
        mMeshRenderer = this.GetComponent<Renderer>() as Renderer;
        if (mMeshRenderer == null) return;

        oldMatArray = this.GetComponent<Renderer>().sharedMaterials;
        transparentMatArray = new Material[oldMatArray.Length];
        for (int i = 0; i < oldMatArray.Length; ++i) {
            // Every slot gets a material, even where the original slot is null.
            transparentMatArray[i] = new Material(_shader);
            if (oldMatArray[i] == null) continue;
            transparentMatArray[i].mainTexture = oldMatArray[i].mainTexture;
        }
    }

    public void Transparent() {
        if (mMeshRenderer == null) return;

        Matrix4x4 mViewMatrix = MatrixLookAtLH(Camera.main.transform.position, Camera.main.transform.right, Camera.main.transform.up, Camera.main.transform.forward);
        mViewMatrix = Camera.main.projectionMatrix * mViewMatrix;
        // MultiplyPoint divides by w, giving y from -1 at the bottom to 1 at the top, so -0.3
        // means below 35% of screen height.
        if (mViewMatrix.MultiplyPoint(this.transform.position).y < -0.3f) {
            mMeshRenderer.sharedMaterials = transparentMatArray;
        }
    }

    public void Solid() {
        if (mMeshRenderer == null) return;
        mMeshRenderer.sharedMaterials = oldMatArray;  // 返回原先的材质信息
    }

    private Matrix4x4 MatrixLookAtLH(Vector3 eye, Vector3 xaxis, Vector3 yaxis, Vector3 zaxis) {
        xaxis = xaxis.normalized;
        yaxis = yaxis.normalized;
        // Negating forward makes the camera look down -z, as the projection matrix expects.
        zaxis = -zaxis.normalized;

        Matrix4x4 view;
        view = new Matrix4x4();
        view.SetColumn(0, new Vector4(xaxis.x, yaxis.x, zaxis.x, 0));
        view.SetColumn(1, new Vector4(xaxis.y, yaxis.y, zaxis.y, 0));
        view.SetColumn(2, new Vector4(xaxis.z, yaxis.z, zaxis.z, 0));
        view.SetColumn(3, new Vector4(-Vector3.Dot(xaxis, eye), -Vector3.Dot(yaxis, eye), -Vector3.Dot(zaxis, eye), 1));

        return view;
    }
}
