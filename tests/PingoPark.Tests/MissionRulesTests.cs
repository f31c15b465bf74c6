/*
 * Checks the daily mission rules on a Mission reset from the MissionsData asset loaded through
 * Resources. After a reset the mission holds three sub-missions, which the tests read as easy,
 * normal and hard. UpdateMissions advances only the sub-mission of the given type. Rewards are
 * claimed on each sub-mission before the mission's own reward can be claimed. Every test resets
 * the engine with the game's assembly before building a mission.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace PingoPark.Tests
{
    /// <summary>
    /// The daily mission: three sub-missions drawn from the game's data, their progress and their rewards
    /// </summary>
    public class MissionRulesTests
    {
        /// <summary>
        /// Resets a fresh mission from the asset, so its sub-missions are drawn before a test reads
        /// them.
        /// </summary>
        private static Mission NewMission()
        {
            Mission mission = new Mission();
            mission.ResetMission(Resources.Load<MissionsData>("Missions/MissionsData"));
            return mission;
        }

        [Fact]
        public void AResetMissionHasAnEasyANormalAndAHardSubMissionOfDistinctTypes()
        {
            Engine.Reset(typeof(GameDataManager).Assembly);
            MissionsData missionsData = Resources.Load<MissionsData>("Missions/MissionsData");
            Mission mission = new Mission();

            // The draw is random, so a hundred resets of the same mission check the difficulty
            // order and the three distinct types each time.
            for (int i = 0; i < 100; i++)
            {
                // Set to true before each reset, so the assertions show that ResetMission clears
                // it and restores the full duration.
                mission.hasClaimedReward = true;
                mission.ResetMission(missionsData);

                Assert.Equal(new[] { GlobalData.MissionDifficulty.Easy, GlobalData.MissionDifficulty.Normal, GlobalData.MissionDifficulty.Hard },
                    mission.subMissions.Select(x => x.difficulty));
                Assert.Equal(3, mission.subMissions.Select(x => x.missionType).Distinct().Count());
                Assert.False(mission.hasClaimedReward);
                Assert.Equal(missionsData.missionsDuration, mission.remainingTime);
            }
        }

        [Fact]
        public void ProgressCountsOnlyTheSubMissionOfThatTypeAndStopsAtItsGoal()
        {
            Engine.Reset(typeof(GameDataManager).Assembly);
            Mission mission = NewMission();
            SubMission easy = mission.subMissions[0];
            Assert.False(easy.IsSubMissionDone());

            // Three updates more than the goal test the cap: with a goal of 5 the loop makes 8
            // calls and currentAmount still ends at 5.
            for (int i = 0; i < easy.goalAmount + 3; i++)
            {
                mission.UpdateMissions(easy.missionType);
            }

            Assert.Equal(easy.goalAmount, easy.currentAmount);
            Assert.True(easy.IsSubMissionDone());
            // The other two sub-missions have other types, as the first test requires, so none of
            // these calls reach them.
            Assert.Equal(0, mission.subMissions[1].currentAmount);
            Assert.Equal(0, mission.subMissions[2].currentAmount);
        }

        [Fact]
        public void EachFinishedSubMissionIsClaimedOnceAndTheMissionIsDoneWhenAllThreeAre()
        {
            Engine.Reset(typeof(GameDataManager).Assembly);
            Mission mission = NewMission();
            foreach (SubMission subMission in mission.subMissions)
            {
                // Filling each sub-mission to its goal leaves all three finished but unclaimed.
                subMission.currentAmount = subMission.goalAmount;
            }
            Assert.Equal(3, mission.GetFinishedUnclaimedSubMissions());

            // Claiming the hard one first shows that claims need no order; the finished unclaimed
            // count falls from 3 to 2.
            RewardObject reward = mission.subMissions[2].ClaimReward();

            Assert.Equal(mission.subMissions[2].rewardType, reward.rewardType);
            Assert.Equal(mission.subMissions[2].rewardAmount, reward.rewardAmount);
            Assert.Equal(2, mission.GetFinishedUnclaimedSubMissions());
            Assert.False(mission.HasFinishedAllSubMissions());

            mission.subMissions[0].ClaimReward();
            mission.subMissions[1].ClaimReward();
            Assert.True(mission.HasFinishedAllSubMissions());

            RewardObject missionReward = mission.ClaimReward();
            Assert.Equal(mission.rewardType, missionReward.rewardType);
            Assert.Equal(mission.rewardAmount, missionReward.rewardAmount);
            Assert.True(mission.hasClaimedReward);
        }
    }
}
