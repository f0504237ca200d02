using System.Collections.Generic;
using UnityEngine;

namespace Utils
{
    /// <summary>
    /// Small helpers of the game: set arithmetic on lists, the pointer's place on the UI, device facts and ids.
    /// </summary>
    public static partial class SysUtil
    {
        /// <summary>Adds to result each item of a that b does not hold (result is not cleared first).</summary>
        public static void CollectionMinus<T>(List<T> a, List<T> b, ref List<T> result)
        {
            for (int i = 0; i < a.Count; i++)
            {
                if (!b.Contains(a[i]))
                    result.Add(a[i]);
            }
        }

        /// <summary>The mouse (or first touch) position in the local space of rt, seen through the UI camera.</summary>
        public static Vector2 GetLocalPointInRectangle(RectTransform rt)
        {
            Vector2 screen = Input.touchCount > 0 ? Input.GetTouch(0).position : (Vector2)Input.mousePosition;
            Vector2 local;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(rt, screen, PelvaVio.GameUIComponent.UICamera, out local);
            return local;
        }

        public static string GetSystemType() => SystemInfo.processorType;

        public static string GetInternetReachability() => Application.internetReachability.ToString();

        /// <summary>The address of the first network interface that is up and not the loopback, or "".</summary>
        public static string GetMacAddressByNetworkInformation()
        {
            foreach (var nic in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                if (nic.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up
                    && nic.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
                    return nic.GetPhysicalAddress().ToString();
            return "";
        }

        public static string CreateGUID() => System.Guid.NewGuid().ToString();
    }
}
