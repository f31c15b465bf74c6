// Stand-in for Unity Ads (UnityEngine.Advertisements): shows nothing, records the placement and reports the ad watched to the end.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Finished = 2 }

    public static class Advertisement
    {
        // The placements shown, in order.
        public static List<string> Shown = new List<string>();

        public static bool IsReady(string placementId)
        {
            return true;
        }

        public static void Show(string placementId, ShowOptions showOptions)
        {
            Shown.Add(placementId);
            showOptions.resultCallback?.Invoke(ShowResult.Finished);
        }
    }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback { get; set; }
    }
}
