/*
 * A scene singleton that owns the current Mission, counts game events toward it and runs its
 * countdown. Start loads the saved mission and subscribes to the game events. SetRemainingTime
 * then subtracts the offline time and keeps, freezes or resets the mission before starting a
 * one-second countdown coroutine. The mission is saved when the app pauses, and the remaining time
 * is recomputed on resume. MissionTimerUpdate fires every tick and MissionUpdated fires whenever
 * the content changes.
 */
using System.Collections;
using UnityEngine;

public class MissionsManager : MonoBehaviour
{
    public MissionsData missionData;
    /// <summary>
    /// Assigned in Awake. If there are several instances, the last one to wake wins.
    /// </summary>
    public static MissionsManager instance;

    private Mission currentMission;

    public int GetMissionRemainingTime => currentMission.remainingTime;
    public delegate void OnMissionTimerUpdate(int time);

    public event OnMissionTimerUpdate MissionTimerUpdate;

    public delegate void OnMissionUpdated();

    public event OnMissionUpdated MissionUpdated;

    public Mission CurrentMission
    {
        get { return currentMission; }
    }
    
    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        // Loaded before subscribing, so every event handler finds a mission.
        currentMission = SaveManager.Instance.LoadCurrentMission();
        Singleton<PingusManager>.Instance.OnPenguinSpawn += OnPinguMerge;
        Singleton<BatchController>.Instance.BatchArrived += OnBatchArrived;
        Singleton<BatchController>.Instance.BatchAccelerate += OnBatchAccelerate;
        FishermanController.instance.FishermanReward += OnFishermanReward;
        Singleton<CollectiblesController>.Instance.CollectibleUnlocked += OnCollectibleUnlocked;
        PuzzleController.instance.PuzzlePieceDiscovered += OnPuzzlePieceDiscovered;
        SetRemainingTime();
        MissionUpdated?.Invoke();
    }

    /// <summary>
    /// Example: 600 s left and 700 s offline gives -100. The mission then resets, unless all
    /// sub-missions are claimed and the main reward is pending. In that case the timer stays at 0
    /// and no countdown starts.
    /// </summary>
    private void SetRemainingTime()
    {
        float secondsOfflime = OfflineTimeManager.instance.GetSecondsOffline();
        int remainingTimeLeft = currentMission.remainingTime - (int)secondsOfflime;
        
        
        if (remainingTimeLeft <= 0)
        {
            if (currentMission.subMissions.Count > 0 && currentMission.HasFinishedAllSubMissions() && !currentMission.hasClaimedReward)
            {
                currentMission.remainingTime = 0;
                return;
            }
            else
            {
                currentMission.ResetMission(missionData);
                MissionUpdated?.Invoke();
            }
        }
        else
        {
            currentMission.remainingTime = remainingTimeLeft;
        }
        // Stopping by name first keeps a single countdown running when this is called again on
        // resume.
        StopCoroutine("MissionTimerCoroutine");
        StartCoroutine("MissionTimerCoroutine");
    }

    /// <summary>
    /// When time runs out, a mission whose main reward is still pending is left as is until the
    /// reward is claimed. Any other mission resets and the countdown restarts.
    /// </summary>
    private IEnumerator MissionTimerCoroutine()
    {
        while (currentMission.remainingTime > 0)
        {
            yield return new WaitForSeconds(1f);
            currentMission.remainingTime--;
            MissionTimerUpdate?.Invoke(currentMission.remainingTime);
        }

        if (!currentMission.HasFinishedAllSubMissions() || currentMission.hasClaimedReward)
        {
            currentMission.ResetMission(missionData);
            MissionUpdated?.Invoke();
            StopCoroutine("MissionTimerCoroutine");
            StartCoroutine("MissionTimerCoroutine");
        }
    }

    public void UpdateMissions(GlobalData.MissionsType missionType)
    {
        // Progress is ignored until the current batch reaches the missions threshold.
        if (Singleton<BatchController>.Instance.CurrentBatch.currentBatch >= TutorialConditionChecker.BATCH_ID_FOR_MISSIONS)
        {
            currentMission.UpdateMissions(missionType);
            MissionUpdated?.Invoke();
        }
    }

    /// <summary>
    /// This does not reset the mission. A claimed mission is replaced when the countdown ends, or
    /// on the next start or resume if the time has already run out.
    /// </summary>
    public void ClaimMainMissionReward()
    {
        var data = currentMission.ClaimReward();
        DiscoveryController.instance.ShowDiscoveryScreen(data.rewardType, data.rewardAmount, false);
    }

    public void ClaimSubMissionReward(int subMissionIndex)
    {
        // The claim is recorded immediately, but currency is added only in the callback after the
        // particles. Coins always use 7 particles, while gems use one per gem.
        var rewardData = currentMission.subMissions[subMissionIndex].ClaimReward();
        switch (rewardData.rewardType)
        {
            case GlobalData.RewardsType.Coins:
                ParticleManager.instance.SpawnBunchOfParticles(
                    7,
                    "coins_particle_ui",
                    null,
                    transform.position,
                    true,
                    false,
                    () =>
                    {
                        Singleton<CurrencyManager>.Instance.AddCoins(rewardData.rewardAmount);
                    });
                break;
            case GlobalData.RewardsType.Gems:
                ParticleManager.instance.SpawnBunchOfParticles(
                    rewardData.rewardAmount,
                    "gem_particle_ui",
                    null,
                    transform.position,
                    true,
                    false,
                    () =>
                    {
                        Singleton<CurrencyManager>.Instance.AddGems(rewardData.rewardAmount);
                    });
                break;
        }
        MissionUpdated?.Invoke();
    }

    public bool CanClaimSubMissionReward(int subMissionIndex)
    {
        if (currentMission.subMissions[subMissionIndex].IsSubMissionDone() &&
            !currentMission.subMissions[subMissionIndex].HasClaimedReward())
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// The null guard covers pause events that come before Start has loaded the mission.
    /// </summary>
    private void OnApplicationPause(bool pause)
    {
        if (currentMission == null)
            return;
        
        if (!pause)
        {
            SetRemainingTime();
            return;
        }
        
        SaveManager.Instance.SaveCurrentMission(currentMission);
    }

    /// <summary>
    /// Merges count only for Character objects. Created objects count for every type. Other spawn
    /// types are ignored.
    /// </summary>
    private void OnPinguMerge(int order, SpawnType spawnType, MergeableType mergeableType)
    {
        switch (spawnType)
        {
            case SpawnType.ByMerge:
                if (mergeableType == MergeableType.Character)
                {
                    UpdateMissions(GlobalData.MissionsType.MergePenguins);
                }
                break;
            case SpawnType.ByCreate:
                UpdateMissions(GlobalData.MissionsType.CollectPenguins);
                break;
        }
    }

    private void OnBatchArrived()
    {
        UpdateMissions(GlobalData.MissionsType.CollectBatch);
    }

    private void OnBatchAccelerate()
    {
        UpdateMissions(GlobalData.MissionsType.AccelerateBatch);
    }

    private void OnFishermanReward()
    {
        UpdateMissions(GlobalData.MissionsType.CollectFishermanGift);
    }

    private void OnCollectibleUnlocked()
    {
        UpdateMissions(GlobalData.MissionsType.CollectToy);
    }
    
    private void OnPuzzlePieceDiscovered()
    {
        UpdateMissions(GlobalData.MissionsType.CollectPuzzlePiece);
    }

    public bool HasAnUnclaimedMission()
    {
        return currentMission.subMissions.Exists(x => x.IsSubMissionDone() && !x.HasClaimedReward());
    }

    /// <summary>
    /// True only while the main reward is waiting to be claimed.
    /// </summary>
    public bool HasFinishedAllMissions()
    {
        return currentMission.HasFinishedAllSubMissions() && !currentMission.hasClaimedReward;
    }

    public int GetFinishedUnclaimedSubmissions()
    {
        return currentMission.GetFinishedUnclaimedSubMissions();
    }

    private void OnApplicationQuit()
    {
    }
}
