/*
 * Picks one reward from a list by a weighted draw through an rds table. First it zeroes the weight
 * of any reward that can't currently be granted.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static GlobalData;

public class Rewards
{
    public static RewardObject GetReward(List<RewardObject> rewardsList)
    {
        rds.RDSTable table = new rds.RDSTable();
        // Builds a fresh table on each call, set for a single result, which is read back with
        // First.
        table.rdsCount = 1;

        foreach (RewardObject reward in rewardsList)
        {
            bool probabilityToAdd = false;
            switch (reward.rewardType)
            {
                case RewardsType.PuzzlePiece:
                    //Check is puzzles are not completed
                    if (PuzzleController.instance.HasAvailablePuzzles())
                    {
                        probabilityToAdd = true;
                    }
                    break;
                case RewardsType.Collectible:
                    //Check is all collectibles are unlocked
                    if (!Singleton<CollectiblesController>.Instance.HasAllCollectibles())
                    {
                        probabilityToAdd = true;
                    }
                    break;
                default:
                    probabilityToAdd = true;
                    break;
            }

            // Puzzle pieces or collectibles that can't be granted get weight 0, and other types
            // keep their probability. This overwrites rdsProbability on the caller's objects every
            // time.
            reward.rdsProbability = probabilityToAdd ? reward.probability : 0f;
            table.AddEntry(reward);
        }

        return ((RewardObject)table.rdsResult.First());
    }
}
