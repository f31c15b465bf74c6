/*
 * Builds six floating-button prefabs, one per FloatingButtonId, each under its own floatingui_
 * pool key; FloatingButton gives every one the same parts: a counter text, a button that calls
 * OnClickButton, and a despawn animation.
 */
using System.Collections.Generic;
using UnityEngine;
using static Host.Kit;

namespace Host
{
    public static partial class BootScene
    {
        /// <summary>The floating buttons that the reminders raise: a counter or "!!!", pressed they lead to what waits</summary>
        static partial void AddMenuPrefabs(List<PoolManager.PrefabEntry> prefabs)
        {
            FloatingButton(prefabs, "floatingui_toys", FloatingButtonId.PendingToysCounter);
            FloatingButton(prefabs, "floatingui_puzzle", FloatingButtonId.PendingPuzzlesCounter);
            FloatingButton(prefabs, "floatingui_missions", FloatingButtonId.PendingMissionsCounter);
            FloatingButton(prefabs, "floatingui_batch", FloatingButtonId.BatchNotification);
            FloatingButton(prefabs, "floatingui_fisherman", FloatingButtonId.FishermanNotification);
            FloatingButton(prefabs, "floatingui_roulette", FloatingButtonId.RouletteNotification);
        }

        static void FloatingButton(List<PoolManager.PrefabEntry> prefabs, string key, FloatingButtonId id)
        {
            // Named by the id, which Commands.Find matches with or without the (Clone) suffix.
            GameObject go = new GameObject(id.ToString(), typeof(RectTransform));
            FloatingUIButton button = Add<FloatingUIButton>(go);
            button.myId = id;
            // pool_key repeats the key the prefab is listed under at the end.
            button.pool_key = key;
            // leaving ends in OnFinishDisappear
            Set(button, "myAnimator", Animator(go, Clip("despawn", 0.3f, 0.3f, nameof(FloatingUIButton.OnFinishDisappear))));
            Set(button, "boxText", Text("Counter", go.transform));
            // The label adds the id, so press FloatingUIButton.OnClickButton BatchNotification
            // picks one of the six; with no argument, press takes the first active one.
            Button("Button", go.transform, button, nameof(FloatingUIButton.OnClickButton), label: "FloatingUIButton.OnClickButton " + id);
            AddPrefab(prefabs, key, go);
        }
    }
}
