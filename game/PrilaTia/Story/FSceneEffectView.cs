/*
 * Lets the user edit a scene effect event's position and rotation with a small cube handle. Dirty
 * refreshes, raised when Position or Rotation changes on the event, place the cube from those
 * values. Each enabled frame the cube's transform is written back, so moving or rotating the cube
 * edits the event.
 */
using UnityEngine;
namespace PrilaTia.Story
{
    public class FSceneEffectView : FEventControlView
    {
        [SerializeField]
        private GameObject _cubeGameObject;
        public GameObject CubeGameObject
        {
            get { return _cubeGameObject; }
            private set { _cubeGameObject = value; }
        }

        protected override void OnInitialize()
        {
            CubeGameObject = GameObject.CreatePrimitive(PrimitiveType.Cube);
            CubeGameObject.transform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
            CubeGameObject.transform.SetParent(transform);
            RegistAttentionProperty("Position");
            RegistAttentionProperty("Rotation");
        }

        protected override void OnEnableChanged()
        {
            CubeGameObject.SetActive(IsEnabled);
            if (!IsEnabled)
            {
                DeselectGameObject(CubeGameObject);
            }
        }

        protected override void OnDirtyRefresh()
        {
            FPlaySceneEffectEvent eData = ownerEvent as FPlaySceneEffectEvent;
            CubeGameObject.transform.position = eData.Position;
            // Rotation is stored as Euler angles. On write-back the cube's eulerAngles pass
            // through MUUtility.FormatRotation first.
            CubeGameObject.transform.rotation = Quaternion.Euler(eData.Rotation);
        }

        protected override void OnUpdateOwnerEvent()
        {
            FPlaySceneEffectEvent eData = ownerEvent as FPlaySceneEffectEvent;
            eData.Position = CubeGameObject.transform.position;
            eData.Rotation = MUUtility.FormatRotation(CubeGameObject.transform.rotation.eulerAngles);
        }

        protected override void OnDestroyControlView()
        {
            base.OnDestroyControlView();
            // Called from the base LateUpdate when the owner event is gone, just before the view's
            // own GameObject is destroyed.
            Destroy(_cubeGameObject);
        }
    }
}
