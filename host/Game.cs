using System;
using PromoServer;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Host
{
    /// <summary>
    /// Unity's part at start: a clean domain, the save file, the scenes by build index, the boot scene
    /// (whose BootLoader loads the intro or the park), then frames until the next scene is loaded.
    /// </summary>
    public static class Game
    {
        public const float FrameTime = 0.02f;

        public static void Start(string savePath)
        {
            PromoCodeServer.Stop();
            Engine.Reset(typeof(GameDataManager).Assembly);
            PlayerPrefs.FilePath = savePath;
            // the promo host that HyperNetPromo names is this machine's promo-code server
            WWW.HostMap[new Uri(HyperNetPromo.URL).Host] = PromoCodeServer.Start();

            SceneManager.RegisterScene(BootScene.BuildIndex, BootScene.Build);
            SceneManager.RegisterScene(MainScene.BuildIndex, MainScene.Build);
            SceneManager.RegisterScene(IntroScene.BuildIndex, IntroScene.Build);

            SceneManager.LoadScene(BootScene.BuildIndex);
            Engine.Advance(0.5f, FrameTime);
        }
    }
}
