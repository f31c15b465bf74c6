/*
 * Adds the menu-side lines: floating buttons, active reminders, objects hidden under a popup, the
 * current music snapshot, the skin, the upgrades and multipliers, and what the notification,
 * sharing, link, analytics, rating and offerwall services recorded. It then adds details for three
 * kinds of open screen: the menu's background, the safe's input and the settings' sound sprites.
 * Each list goes through Line, which writes one comma-separated line and drops it when it is
 * empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Offerwall;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.Audio;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;

namespace Host
{
    public static partial class ScreenText
    {
        static partial void ShowMenu(StringBuilder text)
        {
            Line(text, "floating buttons", Object.FindObjectsOfType<FloatingUIButton>().Select(b => b.myId + " " + b.GetComponentInChildren<Text>().text));
            Line(text, "reminders", Object.FindObjectsOfType<UIReminderIconController>().Where(r => r.notificationIcon.activeInHierarchy).Select(r => r.notificationType.ToString()));
            // A popup counts as hiding an object when that object's CanvasGroup alpha is exactly
            // 0.
            Line(text, "hidden under the popup", Object.FindObjectsOfType<HideObjectOnPopUp>().Where(h => h.GetComponent<CanvasGroup>().alpha == 0).Select(h => h.name));
            Line(text, "music", AudioMixerSnapshot.Current == null ? new string[0] : new[] { AudioMixerSnapshot.Current.name });
            SkinsController skins = SkinsController.instance;
            if (skins.CurrentSkinSO != null)
            {
                // Single throws unless exactly one child of the background is active, so the line
                // relies on one active background per skin.
                text.AppendLine("skin " + skins.SkinsData.currentSkinId + ": " + Object.FindObjectOfType<BackgroundSkin>().transform.Cast<Transform>().Single(t => t.gameObject.activeSelf).name
                    + ", floatie " + MainScene.Floaties[0].spriteRenderer.sprite.name
                    + ", waves " + GameObject.Find("Waves").GetComponent<ParticleSystem>().trails.colorOverLifetime.color
                    + ", camera " + Camera.main.backgroundColor);
            }
            // An active durable upgrade prints its count and time, for example " x2 for 30 s"; an
            // inactive one prints " off"; every other upgrade prints its level, and a permanent
            // one adds its value in brackets.
            Line(text, "upgrades", Singleton<UpgradesController>.Instance.upgradeList.Select(u => u.data.upgradeType
                + (u is UpgradeDurable d ? (d.isUpgradeActived ? " x" + d.activatedTimes + " for " + d.remainingTime + " s" : " off") : " level " + u.currentLevelId)
                + (u is UpgradePermanent p ? " (" + p.upgradeValue + ")" : "")));
            Line(text, "multipliers", MultiplierController.instance.CurrentMultipliers.Select(m => m.Key + " " + m.Value));
            Line(text, "notifications", NotificationService.ScheduledNotifications.Select(n => n.AlertBody));
            Line(text, "shared", Sharing.SharedMessages);
            Line(text, "opened", Application.OpenedURLs);
            Line(text, "analytics", Analytics.Events.Select(e => e.Name));
            if (RateMyApp.AskedCount > 0)
            {
                text.AppendLine("rating asked");
            }
            if (OfferwallService.ShowCount > 0)
            {
                text.AppendLine("offerwall opened");
            }
            // These are the same screens ShowScreens lists: active in the hierarchy with an active
            // canvas.
            foreach (MenuScreen screen in MenuController.instance.menuScreens.Where(s => s.gameObject.activeInHierarchy && s.IsCanvasActive))
            {
                if (screen is MENUPopup menu)
                {
                    text.AppendLine("menu background: " + new[] { menu.parkBackground, menu.fishermanBackground, menu.toyRoomBackground }.Single(b => b.activeSelf).name);
                }
                if (screen is SafeUI)
                {
                    text.AppendLine("safe field: " + screen.GetComponentInChildren<InputField>().text);
                }
                if (screen is SettingsUI settings)
                {
                    text.AppendLine("music " + settings.musicButton.image.sprite.name + ", fx " + settings.fxButton.image.sprite.name);
                }
            }
        }

        /// <summary>
        /// string.Join of an empty sequence, or of a single empty item, gives "", so no title is
        /// written then; two empty items still give ", " and are printed.
        /// </summary>
        static void Line(StringBuilder text, string title, IEnumerable<string> items)
        {
            string line = string.Join(", ", items);
            if (line.Length > 0)
            {
                text.AppendLine(title + ": " + line);
            }
        }
    }
}
