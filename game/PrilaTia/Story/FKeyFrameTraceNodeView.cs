/*
 * Builds and keeps in sync the scene handle for one trace key frame. The handle is a visible
 * sphere at the node position, with two child spheres for the enter and leave control points, each
 * joined to the node by a two-point red line. Assigning DataModel moves the handles to the stored
 * FTraceNode through RefreshView. UpdateData reads the transforms back, writes a changed clone
 * into DataModel.Value, and redraws when it moved a sphere. Only position and control points are
 * shown or written back; no rotation is involved.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public class FKeyFrameTraceNodeView : MonoBehaviour
    {
        #region Hide_In_Inspector
        /// <summary>
        /// Not serialized by Unity, so DataModel must be assigned before RefreshView or UpdateData,
        /// both of which read DataModel.Value.
        /// </summary>
        private FKeyFrameTraceNode _dataModel;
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


        public FKeyFrameTraceNode DataModel
        {
            get
            {
                return _dataModel;
            }
            set
            {
                // Setting the model repositions the handles at once; assigning null throws inside
                // RefreshView.
                _dataModel = value;
                RefreshView();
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
        public static FKeyFrameTraceNodeView Create()
        {
            // The root is itself a visible sphere scaled to 0.3, so children at local 0.7 come out
            // at 0.21 in world units.
            GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            obj.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);

            FKeyFrameTraceNodeView nodeView = obj.AddComponent<FKeyFrameTraceNodeView>();
            nodeView.Initialize();


            return nodeView;
        }

        private void Initialize()
        {
            EnterCtrlSphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            EnterCtrlSphere.transform.SetParent(transform);
            EnterCtrlSphere.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

            LeaveCtrlSphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
            LeaveCtrlSphere.transform.SetParent(transform);
            LeaveCtrlSphere.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);


            // The line renderers sit on the control spheres, so they hide with them. Their two
            // points, the node position and the control position, are filled in by RefreshView.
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
            FTraceNode node = DataModel.Value;
            // The root is moved first because the control spheres are its children. Their world
            // positions are set after it so that they land exactly on the stored control points.
            transform.position = node.Position;


            //设置进入控制点
            if (!node.AutoAdjust && node.EnterAsCurve)
            {
                // A control is visible only when AutoAdjust is false and that side is a curve;
                // with AutoAdjust true, both sides are hidden.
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
            // Positions are compared in world space. When only one control is selected, the other
            // is moved opposite it on the line through the node, keeping its own distance, and
            // dirty records the move.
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
            FTraceNode node = DataModel.Value.Clone();
            // The clone is edited and assigned back as one whole node. Controls are written only
            // in the curve mode where RefreshView shows their spheres, so hidden spheres leave the
            // stored controls unchanged.
            node.Position = transform.position;
            if (!node.AutoAdjust && node.EnterAsCurve)
            {
                node.EnterControl = EnterCtrlSphere.transform.position;
            }
            if (!node.AutoAdjust && node.LeaveAsCurve)
            {
                // leaveLineRenderer lives on LeaveCtrlSphere, so this is the leave sphere's
                // position.
                node.LeaveControl = leaveLineRenderer.transform.position;
            }
            DataModel.Value = node;


            // A moved sphere needs its connecting line redrawn, which RefreshView does from the
            // node just stored.
            if (dirty)
            {
                RefreshView();
            }
        }

        public void DestroyNodeView()
        {
            // Destroy is deferred to the end of the frame, so the child spheres, their line
            // renderers and the root all disappear together after this frame.
            Object.Destroy(_enterCtrlSphere);
            Object.Destroy(_leaveCtrlSphere);
            Object.Destroy(enterLineRenderer);
            Object.Destroy(leaveLineRenderer);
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
            // Root (1,0,0), enter (1,2,0) and leave (3,0,0) give length 2 and direction (-1,0,0),
            // so the result is (-1,0,0). When leave equals root, Normalize yields zero and the
            // result is the root.
            float length = Vector3.Distance(rootPos, enterPos);
            Vector3 offset = rootPos - leavePos;
            offset.Normalize();

            return rootPos + offset * length;
        }

        private Vector3 GetFormatedLeaveCtrlPosition(Vector3 rootPos, Vector3 enterPos, Vector3 leavePos)
        {
            // Places the leave control opposite the enter control at its own distance. Root
            // (0,0,0), enter (0,1,0) and leave (4,0,0) give length 4 and direction (0,-1,0), so
            // the result is (0,-4,0).
            float length = Vector3.Distance(rootPos, leavePos);
            Vector3 offset = rootPos - enterPos;
            offset.Normalize();

            return rootPos + offset * length;
        }
        #endregion
    }



}
