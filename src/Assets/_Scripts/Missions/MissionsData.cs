/*
 * A ScriptableObject asset that Mission.ResetMission reads: the mission duration in seconds,
 * sub-mission templates, main reward types, and the gem reward range (x to y).
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "DefaultMissionsData", menuName = "MissionsData")]
public class MissionsData : ScriptableObject
{
    public int missionsDuration;
    public List<SubMission> availableSubmissions;
    public List<GlobalData.RewardsType> availableRewards;
    public Vector2 possibleGemsRewards;
}
