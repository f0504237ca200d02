/*
 * Attaches its pinch and start/stop handlers to the four events on AR in Start and detaches them
 * in OnDestroy, so they live only as long as this component. Pinching in raises fCameraDisNow up
 * to fCameraDisMax and pinching out lowers it down to fCameraDisMin; for example 50 plus 60 clamps
 * to 100.
 */
using HedgehogTeam.EasyTouch;
using MUEngine;
using PelvaVio.Functions;
using UnityEngine;
using UnityEngine.XR.iOS;
using Debug = UnityEngine.Debug;
namespace PelvaVio
{
    class ARMain : MonoBehaviour
    {
        public GameObject goARAnchorPlane;
        public GameObject goARRoot;
        public Camera arCamera;

        void Start()
        {
            AR.OnPinchIn += OnPinchIn;
            AR.OnPinchOut += OnPinchOut;
            AR.DoBeginAR += DoBeginAR;
            AR.DoStopAR += DoStopAR;
        }

        void OnDestroy()
        {
            AR.OnPinchIn -= OnPinchIn;
            AR.OnPinchOut -= OnPinchOut;
            AR.DoBeginAR -= DoBeginAR;
            AR.DoStopAR -= DoStopAR;
        }

        float fNear;
        float fFar;
        float fFOV;

        /// <summary>
        /// The distance bounds default to 0 and 100, and the current distance starts at 50.
        /// </summary>
        float fCameraDisMin;
        float fCameraDisMax = 100.0f;
        float fCameraDisNow = 50f;

        Vector3 vCameraOffsetPos = Vector3.zero;
        private bool bPlayAR = false;
        void OnPinchIn(float fDelta)
        {
            fCameraDisNow += fDelta;
            fCameraDisNow = fCameraDisNow > fCameraDisMax ? fCameraDisMax : fCameraDisNow;
        }

        void OnPinchOut(float fDelta)
        {
            fCameraDisNow -= fDelta;
            fCameraDisNow = fCameraDisNow < fCameraDisMin ? fCameraDisMin : fCameraDisNow;
        }

        private bool bGetPlant = false;
        void DoBeginAR(Vector3 vOffsetPos)
        {
            if (bPlayAR)
            {
                return;
            }
        }

        void DoStopAR()
        {
        }

        void Update()
        {
        }
    }
}
