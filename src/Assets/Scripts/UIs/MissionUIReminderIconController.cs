/*
 * Shows a reminder icon while world data is loaded and the reward for submission submissionIndex
 * can be claimed. It checks after each world load and, when checkUpdate is set, every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionUIReminderIconController : MonoBehaviour
{
    public bool checkUpdate = true;
    public int submissionIndex;
    public GameObject notificationIcon;
    /// <summary>
    /// Starts as true so that the first check that finds nothing claimable hides the icon.
    /// SetActive is only called when the state flips.
    /// </summary>
    bool activedIcon = true;
    public void UpdateUI()
    {
        if (Singleton<GameDataManager>.Instance.LoadedWorldData && CanShowNotification)
        {
            if (!activedIcon)
            {
                notificationIcon.SetActive(true);
                activedIcon = true;
            }
        }
        else
        {
            if (activedIcon)
            {
                notificationIcon.SetActive(false);
                activedIcon = false;
            }
        }
    }

    private bool CanShowNotification
    {
        get
        {
            return MissionsManager.instance.CanClaimSubMissionReward(submissionIndex);
        }
    }

    void Awake()
    {
        GameDataManager.OnEndLoadingWorld += UpdateUI;
    }

    void OnDestroy()
    {
        GameDataManager.OnEndLoadingWorld -= UpdateUI;
    }

    private void Update()
    {
        if (checkUpdate) UpdateUI();
    }

}
