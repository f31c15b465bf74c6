/*
 * Checks that OfflineTimeManager measures time away from the tick count that a pause stores under
 * OfflineSince in PlayerPrefs. The test keeps PlayerPrefs in a temporary file and moves the stored
 * pause one hour back before resuming.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace PingoPark.Tests
{
    /// <summary>
    /// The game's services: offline time
    /// </summary>
    public class ServicesTests
    {
        [Fact]
        public void OfflineSecondsRunFromTheSavedPauseTimeToTheResume()
        {
            Engine.Reset(typeof(GameDataManager).Assembly);
            string path = Path.Combine(Path.GetTempPath(), "pingo-" + Guid.NewGuid().ToString("N") + ".json");
            PlayerPrefs.FilePath = path;
            OfflineTimeManager offlineTime = new GameObject("OfflineTime").AddComponent<OfflineTimeManager>();
            Assert.Equal(0f, offlineTime.GetSecondsOffline());

            Engine.ApplicationPause(true);
            long pausedAt = long.Parse(PlayerPrefs.GetString("OfflineSince"));
            PlayerPrefs.SetString("OfflineSince", (pausedAt - TimeSpan.FromHours(1).Ticks).ToString());
            Engine.ApplicationPause(false);
            File.Delete(path);

            // The 3600 seconds are the hour moved back; the upper bound leaves room for the time
            // the test itself takes.
            Assert.InRange(offlineTime.GetSecondsOffline(), 3600f, 3610f);
        }
    }
}
