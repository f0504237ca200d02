using UnityEngine;

namespace PelvaVio
{
    /// <summary>
    /// The device position for scripts, from the location service: StartGPS starts it; the
    /// location texts are empty until it runs.
    /// </summary>
    public class LocationParse
    {
        public void StartGPS()
        {
            if (Input.location.status != LocationServiceStatus.Running)
                Input.location.Start();
        }

        /// <summary>"latitude,longitude", or empty while no position is known.</summary>
        public string GetLocation()
        {
            if (Input.location.status != LocationServiceStatus.Running)
                return string.Empty;
            LocationInfo info = Input.location.lastData;
            return info.latitude + "," + info.longitude;
        }

        /// <summary>Every reading of the last position as key:value pairs, or empty while none is known.</summary>
        public string GetDetailLocation()
        {
            if (Input.location.status != LocationServiceStatus.Running)
                return string.Empty;
            LocationInfo info = Input.location.lastData;
            return string.Format("latitude:{0},longitude:{1},altitude:{2},horizontalAccuracy:{3},verticalAccuracy:{4},timestamp:{5}",
                info.latitude, info.longitude, info.altitude, info.horizontalAccuracy, info.verticalAccuracy, info.timestamp);
        }
    }
}
