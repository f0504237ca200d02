// Unity stand-in: the InputField caret moves and the location service (no GPS device: Start fails) that the UI components call.
namespace UnityEngine.UI
{
	public partial class InputField
	{
		public int caretPosition { get; set; }
		public int selectionAnchorPosition { get; set; }
		public int selectionFocusPosition { get; set; }
		/// <summary>Puts the caret at the start; with shift the selection reaches from there to its anchor.</summary>
		public void MoveTextStart(bool shift) { selectionFocusPosition = caretPosition = 0; if (!shift) selectionAnchorPosition = 0; }
		/// <summary>Puts the caret at the end; with shift the selection reaches from its anchor to there.</summary>
		public void MoveTextEnd(bool shift) { selectionFocusPosition = caretPosition = text.Length; if (!shift) selectionAnchorPosition = text.Length; }
	}
}

namespace UnityEngine
{
	public enum LocationServiceStatus { Stopped = 0, Initializing = 1, Running = 2, Failed = 3 }

	public partial struct LocationInfo
	{
		public float latitude { get; internal set; }
		public float longitude { get; internal set; }
		public float altitude { get; internal set; }
		public float horizontalAccuracy { get; internal set; }
		public float verticalAccuracy { get; internal set; }
		public double timestamp { get; internal set; }
	}

	/// <summary>The device's position; this machine has no GPS, so Start ends in Failed and no data comes.</summary>
	public partial class LocationService
	{
		public bool isEnabledByUser { get { return false; } }
		public LocationServiceStatus status { get; private set; }
		public LocationInfo lastData { get { return default(LocationInfo); } }
		public void Start() { status = isEnabledByUser ? LocationServiceStatus.Initializing : LocationServiceStatus.Failed; }
		public void Start(float desiredAccuracyInMeters, float updateDistanceInMeters) { Start(); }
		public void Stop() { status = LocationServiceStatus.Stopped; }
	}

	public static partial class Input
	{
		public static LocationService location { get; } = new LocationService();
	}
}
