// Stands in for Unity's ARKit plugin (UnityEngine.XR.iOS), as the game's AR code calls it: no device here supports ARKit, so the session reports no support and never tracks.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.XR.iOS
{
	public enum UnityARPlaneDetection { None = 0, Horizontal = 1 }

	[Flags]
	public enum UnityARSessionRunOption { ARSessionRunOptionResetTracking = 1, ARSessionRunOptionRemoveExistingAnchors = 2 }

	public enum ARHitTestResultType : long { ARHitTestResultTypeExistingPlaneUsingExtent = 16 }

	public enum ARTrackingState { ARTrackingStateNotAvailable, ARTrackingStateLimited, ARTrackingStateNormal }
	public enum ARTrackingStateReason { ARTrackingStateReasonNone, ARTrackingStateReasonInitializing, ARTrackingStateReasonExcessiveMotion, ARTrackingStateReasonInsufficientFeatures }
	public enum ARWorldMappingStatus { ARWorldMappingStatusNotAvailable, ARWorldMappingStatusLimited, ARWorldMappingStatusExtending, ARWorldMappingStatusMapped }

	public struct ARPoint
	{
		public double x;
		public double y;
	}

	/// <summary>A detected plane: its pose in the real world (metres), its centre and half-extent in its own space.</summary>
	public struct ARPlaneAnchor
	{
		public string identifier;
		public Matrix4x4 transform;
		public Vector3 center;
		public Vector3 extent;
	}

	public struct ARHitTestResult
	{
		public bool isValid;
		public Matrix4x4 worldTransform;
		public double distance;
		public string anchorIdentifier;
	}

	public struct UnityARCamera
	{
		public ARTrackingState trackingState;
		public ARTrackingStateReason trackingReason;
		public ARWorldMappingStatus worldMappingStatus;
	}

	public class ARKitWorldTrackingSessionConfiguration
	{
		public UnityARPlaneDetection planeDetection;
		public bool getPointCloudData;
		public bool enableLightEstimation;
		public ARWorldMap worldMap;
		/// <summary>Whether the device can track the world: never here.</summary>
		public bool IsSupported => false;
	}

	/// <summary>A saved map of the surroundings; kept as a file.</summary>
	public class ARWorldMap
	{
		byte[] data = new byte[0];
		public static ARWorldMap Load(string path) => File.Exists(path) ? new ARWorldMap { data = File.ReadAllBytes(path) } : null;
		public bool Save(string path)
		{
			try { File.WriteAllBytes(path, data); return true; }
			catch (IOException) { return false; }
		}
	}

	/// <summary>The session: with no ARKit it runs, pauses and answers without tracking (no anchors, no hits, identity pose).</summary>
	public class UnityARSessionNativeInterface
	{
		public delegate void ARAnchorAdded(ARPlaneAnchor anchorData);
		public delegate void ARAnchorUpdated(ARPlaneAnchor anchorData);
		public delegate void ARAnchorRemoved(ARPlaneAnchor anchorData);
		public delegate void ARFrameUpdate(UnityARCamera camera);

		public static event ARAnchorAdded ARAnchorAddedEvent;
		public static event ARAnchorUpdated ARAnchorUpdatedEvent;
		public static event ARAnchorRemoved ARAnchorRemovedEvent;
		public static event ARFrameUpdate ARFrameUpdatedEvent;

		static UnityARSessionNativeInterface session;
		float near = 0.01f, far = 30f;
		ARKitWorldTrackingSessionConfiguration config;

		public static UnityARSessionNativeInterface GetARSessionNativeInterface() => session ?? (session = new UnityARSessionNativeInterface());

		public void SetCameraClipPlanes(float nearZ, float farZ) { near = nearZ; far = farZ; }
		public void RunWithConfig(ARKitWorldTrackingSessionConfiguration configuration) => config = configuration;
		public void RunWithConfigAndOptions(ARKitWorldTrackingSessionConfiguration configuration, UnityARSessionRunOption runOptions) => config = configuration;
		public void Pause() { }
		public Matrix4x4 GetCameraPose() => Matrix4x4.identity;
		public Matrix4x4 GetCameraProjection() => Matrix4x4.Perspective(60f, (float)Screen.width / Screen.height, near, far);
		public List<ARHitTestResult> HitTest(ARPoint point, ARHitTestResultType types) => new List<ARHitTestResult>();
		public void GetCurrentWorldMapAsync(Action<ARWorldMap> onMap) => onMap(null);
	}

	/// <summary>ARKit's right-handed matrices into Unity's left-handed space (z flipped).</summary>
	public static class UnityARMatrixOps
	{
		public static Vector3 GetPosition(Matrix4x4 matrix)
		{
			Vector3 p = matrix.GetColumn(3);
			p.z = -p.z;
			return p;
		}

		public static Quaternion GetRotation(Matrix4x4 matrix)
		{
			Quaternion q = Quaternion.LookRotation(matrix.GetColumn(2), matrix.GetColumn(1));
			q.z = -q.z;
			q.w = -q.w;
			return q;
		}
	}

	public class ARPlaneAnchorGameObject
	{
		public GameObject gameObject;
		public ARPlaneAnchor planeAnchor;
	}

	/// <summary>Plane objects made from the prefab, placed in the game world: game origin + scale * (real - real origin).</summary>
	public static class UnityARUtility
	{
		static GameObject planePrefab;
		static int planeLayer;

		public static void InitializePlanePrefab(GameObject go, int layer)
		{
			planePrefab = go;
			planeLayer = layer;
		}

		public static GameObject CreatePlaneInScene(ARPlaneAnchor anchor, float scale, Vector3 gameOrigin, Vector3 realOrigin)
		{
			GameObject plane = planePrefab != null ? Object.Instantiate(planePrefab) : new GameObject();
			plane.name = anchor.identifier;
			plane.layer = planeLayer;
			return UpdatePlaneWithAnchorTransform(plane, anchor, scale, gameOrigin, realOrigin);
		}

		public static GameObject UpdatePlaneWithAnchorTransform(GameObject plane, ARPlaneAnchor anchor, float scale, Vector3 gameOrigin, Vector3 realOrigin)
		{
			plane.transform.position = gameOrigin + scale * (UnityARMatrixOps.GetPosition(anchor.transform) - realOrigin);
			plane.transform.rotation = UnityARMatrixOps.GetRotation(anchor.transform);
			Vector3 center = new Vector3(anchor.center.x, anchor.center.y, -anchor.center.z);
			plane.transform.position += plane.transform.rotation * (scale * center);
			plane.transform.localScale = new Vector3(anchor.extent.x * scale, 1f, anchor.extent.z * scale);
			return plane;
		}
	}

	/// <summary>Draws the camera image behind the scene on a device; nothing to draw here.</summary>
	public class UnityARVideo : MonoBehaviour
	{
		public Material m_ClearMaterial;
	}

	/// <summary>Sets the scene light from ARKit's light estimate on a device; no estimate comes here.</summary>
	public class UnityARKitLightManager : MonoBehaviour
	{
	}
}
