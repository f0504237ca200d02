/*
 * Builds and keeps in sync the scene handle for one camera key frame. The handle is a disabled
 * preview Camera on the node's own GameObject, plus two child spheres for the enter and leave
 * control points, each joined to the node by a two-point red line. Assigning DataModel pushes the
 * stored FCameraNode into the scene through RefreshView. UpdateData reads the transforms back,
 * writes a changed clone into DataModel.Value, and redraws when it moved a sphere. Initialize,
 * which adds the camera, spheres and line renderers, is private and runs only from Create, and
 * DestroyNodeView removes them together with the root.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public class FKeyFrameCameraNodeView : MonoBehaviour
    {
        #region Hide_In_Inspector
        /// <summary>
        /// Not serialized by Unity, so DataModel must be assigned before RefreshView or UpdateData,
        /// both of which read DataModel.Value.
        /// </summary>
        private FKeyFrameCameraNode _dataModel;
        [SerializeField]
        private Camera _previewCamera;
        [SerializeField]
        private GameObject _enterCtrlSphere;
        [SerializeField]
        private GameObject _leaveCtrlSphere;
        [SerializeField]
        private LineRenderer enterLineRenderer;
        [SerializeField]
        private LineRenderer leaveLineRenderer;

        #endregion

        #region Properties


        public FKeyFrameCameraNode DataModel
        {
            get
            {
                return _dataModel;
            }
            set
            {
                // Setting the model repositions the camera and control spheres at once; assigning
                // null throws inside RefreshView.
                _dataModel = value;
                RefreshView();
            }
        }

        public Camera PreviewCamera
        {
            get
            {
                return _previewCamera;
            }
            private set
            {
                _previewCamera = value;
            }
        }
        public GameObject EnterCtrlSphere
        {
            get
            {
                return _enterCtrlSphere;
            }
            private set
            {
                _enterCtrlSphere = value;
            }
        }
        public GameObject LeaveCtrlSphere
        {
            get
            {
                return _leaveCtrlSphere;
            }
            private set
            {
                _leaveCtrlSphere = value;
            }
        }
        #endregion




        #region Methods
        public static FKeyFrameCameraNodeView Create()
        {
            // The root scale of 0.3 is inherited by the child spheres, so their local 0.7 comes
            // out at 0.21 in world units.
            GameObject obj = new GameObject("KeyFrame PreviewCamera");
            obj.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);

            FKeyFrameCameraNodeView nodeView = obj.AddComponent<FKeyFrameCameraNodeView>();
            nodeView.Initialize();


            return nodeView;
        }

        private void Initialize()
        {
            // The camera sits on this view's own GameObject, so PreviewCamera.transform is this
            // transform, and moving the camera carries the child spheres with it. It starts
            // disabled, so it renders nothing until it is enabled.
            PreviewCamera = gameObject.AddComponent<Camera>();
            PreviewCamera.enabled = false;


            EnterCtrlSphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            EnterCtrlSphere.transform.SetParent(transform);
            EnterCtrlSphere.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

            LeaveCtrlSphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            LeaveCtrlSphere.transform.SetParent(transform);
            LeaveCtrlSphere.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);


            // Each line renderer lives on its control sphere, so it is hidden with that sphere.
            // Its two points, the node position and the control position, are filled in by
            // RefreshView.
            enterLineRenderer = EnterCtrlSphere.AddComponent<LineRenderer>();
            enterLineRenderer.startWidth = enterLineRenderer.endWidth = 0.03f;
            enterLineRenderer.material.color = Color.red;
            enterLineRenderer.positionCount = 2;

            leaveLineRenderer = LeaveCtrlSphere.AddComponent<LineRenderer>();
            leaveLineRenderer.startWidth = leaveLineRenderer.endWidth = 0.03f;
            leaveLineRenderer.material.color = Color.red;
            leaveLineRenderer.positionCount = 2;
        }

        public void RefreshView()
        {
            // The camera is placed first because the spheres are its children. Their world
            // positions are set afterwards so that the parent's move cannot shift them off the
            // stored control points.
            FCameraNode node = DataModel.Value;

            //相机位置与旋转
            PreviewCamera.transform.position = node.Position;
            PreviewCamera.transform.rotation = Quaternion.Euler(node.Rotation);


            //设置进入控制点
            if (!node.AutoAdjust && node.EnterAsCurve)
            {
                // A control sphere and its line appear only when AutoAdjust is false and that side
                // is a curve. With AutoAdjust true, both sides are hidden whatever EnterAsCurve
                // and LeaveAsCurve say.
                EnterCtrlSphere.SetActive(true);
                EnterCtrlSphere.transform.position = node.EnterControl;
                enterLineRenderer.enabled = true;
                enterLineRenderer.SetPosition(0, node.Position);
                enterLineRenderer.SetPosition(1, node.EnterControl);
            }
            else
            {
                EnterCtrlSphere.SetActive(false);
                enterLineRenderer.enabled = false;
                Deselect(EnterCtrlSphere);
            }

            //设置离开控制点
            if (!node.AutoAdjust && node.LeaveAsCurve)
            {
                LeaveCtrlSphere.SetActive(true);
                LeaveCtrlSphere.transform.position = node.LeaveControl;
                leaveLineRenderer.enabled = true;
                leaveLineRenderer.SetPosition(0, node.Position);
                leaveLineRenderer.SetPosition(1, node.LeaveControl);
            }
            else
            {
                LeaveCtrlSphere.SetActive(false);
                leaveLineRenderer.enabled = false;
                Deselect(LeaveCtrlSphere);
            }
        }

        public void UpdateData()
        {
            //对三个点进行格式化处理,以实现入<出控制点受imput控制
            bool dirty = false;
            // Positions are read in world space. When only one control is selected, the other is
            // moved onto the line through the node, opposite the selected one and keeping its own
            // distance, and dirty records that a sphere moved.
            Vector3 current = transform.position;
            Vector3 enter = EnterCtrlSphere.transform.position;
            Vector3 leave = LeaveCtrlSphere.transform.position;
            if (IsEnterCtrlSelected() && !IsLeaveCtrlSelected())
            {
                leave = GetFormatedLeaveCtrlPosition(current, enter, leave);
                if (leave != LeaveCtrlSphere.transform.position)
                {
                    LeaveCtrlSphere.transform.position = leave;
                    dirty = true;
                }
            }
            else if (IsLeaveCtrlSelected() && !IsEnterCtrlSelected())
            {
                enter = GetFormatedEnterCtrlPosition(current, enter, leave);
                if (enter != EnterCtrlSphere.transform.position)
                {
                    EnterCtrlSphere.transform.position = enter;
                    dirty = true;
                }
            }

            //更新数据
            FCameraNode node = DataModel.Value.Clone();
            // A clone is edited and assigned back as one whole node. Control points are written
            // only in the same curve mode in which RefreshView shows their spheres, so hidden
            // spheres leave the stored controls unchanged.
            node.Position = transform.position;
            node.Rotation = MUUtility.FormatRotation(transform.rotation.eulerAngles);
            if (!node.AutoAdjust && node.EnterAsCurve)
            {
                node.EnterControl = EnterCtrlSphere.transform.position;
            }
            if (!node.AutoAdjust && node.LeaveAsCurve)
            {
                // leaveLineRenderer was added to LeaveCtrlSphere in Initialize, so its transform
                // position is the leave sphere's position.
                node.LeaveControl = leaveLineRenderer.transform.position;
            }
            DataModel.Value = node;


            // Only a moved sphere needs its line redrawn, and RefreshView redraws it from the node
            // just stored.
            if (dirty)
            {
                RefreshView();
            }
        }

        public void DestroyNodeView()
        {
            // Unity defers Destroy to the end of the frame, so the spheres, line renderers, camera
            // and root all disappear together after the current frame.
            Object.Destroy(_enterCtrlSphere);
            Object.Destroy(_leaveCtrlSphere);
            Object.Destroy(enterLineRenderer);
            Object.Destroy(leaveLineRenderer);
            Object.Destroy(_previewCamera);
            Object.Destroy(gameObject);
        }

        private bool IsEnterCtrlSelected()
        {
            return false;
        }
        private bool IsLeaveCtrlSelected()
        {
            return false;
        }

        private void Deselect(Object obj)
        {
        }

        private Vector3 GetFormatedEnterCtrlPosition(Vector3 rootPos, Vector3 enterPos, Vector3 leavePos)
        {
            // Places the enter control opposite the leave control at its own current distance.
            // Root (0,0,0), enter (0,3,0) and leave (2,0,0) give length 3 and direction (-1,0,0),
            // so the result is (-3,0,0). If leave equals root, Normalize leaves a zero vector and
            // the result is the root itself.
            float length = Vector3.Distance(rootPos, enterPos);
            Vector3 offset = rootPos - leavePos;
            offset.Normalize();

            return rootPos + offset * length;
        }

        private Vector3 GetFormatedLeaveCtrlPosition(Vector3 rootPos, Vector3 enterPos, Vector3 leavePos)
        {
            // Places the leave control on the far side from the enter control, keeping its own
            // distance. Root (0,0,0), enter (1,0,0) and leave (0,0,2) give length 2 and direction
            // (-1,0,0), so the result is (-2,0,0).
            float length = Vector3.Distance(rootPos, leavePos);
            Vector3 offset = rootPos - enterPos;
            offset.Normalize();

            return rootPos + offset * length;
        }
        #endregion
    }



}
