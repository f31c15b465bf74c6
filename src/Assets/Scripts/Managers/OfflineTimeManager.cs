using System;
using UnityEngine;

/// <summary>
/// Measures the time the game was away: from the last pause or quit to the next start or resume
/// </summary>
public class OfflineTimeManager : MonoBehaviour
{
    public static OfflineTimeManager instance;

    private const string OfflineSinceKey = "OfflineSince";

    private float secondsOffline;
    private bool isPaused;

    private void Awake()
    {
        instance = this;
        UpdateSecondsOffline();
    }

    /// <summary>
    /// Seconds between the last pause or quit and the last start or resume
    /// </summary>
    public float GetSecondsOffline()
    {
        // The resume can reach other behaviours before this one
        if (isPaused)
        {
            UpdateSecondsOffline();
        }
        return secondsOffline;
    }

    private void UpdateSecondsOffline()
    {
        isPaused = false;
        secondsOffline = 0f;

        if (PlayerPrefs.HasKey(OfflineSinceKey))
        {
            DateTime offlineSince = new DateTime(long.Parse(PlayerPrefs.GetString(OfflineSinceKey)), DateTimeKind.Utc);
            secondsOffline = Math.Max(0f, (float)(DateTime.UtcNow - offlineSince).TotalSeconds);
        }
    }

    private void SaveOfflineSince()
    {
        PlayerPrefs.SetString(OfflineSinceKey, DateTime.UtcNow.Ticks.ToString());
        PlayerPrefs.Save();
    }

    private void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            SaveOfflineSince();
            isPaused = true;
        }
        else if (isPaused)
        {
            UpdateSecondsOffline();
        }
    }

    private void OnApplicationQuit()
    {
        SaveOfflineSince();
    }
}
