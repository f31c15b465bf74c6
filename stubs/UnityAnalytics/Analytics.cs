// Stand-in for legacy Unity Analytics (UnityEngine.Analytics): custom events kept in a list.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok }

    public static class Analytics
    {
        public static List<(string Name, IDictionary<string, object> Data)> Events = new List<(string Name, IDictionary<string, object> Data)>();

        public static AnalyticsResult CustomEvent(string customEventName)
        {
            return CustomEvent(customEventName, null);
        }

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            Events.Add((customEventName, eventData));
            return AnalyticsResult.Ok;
        }
    }
}
