// A plain stand-in for the Unity Ads service, not the service: an ad is always ready, and
// showing one prints a line.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady()
        {
            return true;
        }

        public static void Show()
        {
            Console.WriteLine("[ad] An ad was shown.");
        }
    }
}
