/*
 * Pooled sparkle that the player can tap for a reward. Init places it on a free anchor and hides
 * it outside the main game room, following later room changes. A tap claims the reward, despawns
 * the sparkle and counts a collect-sparkle mission, while DespawnByTime despawns it without a
 * reward. Despawning unsubscribes from room changes and hands the anchor back so another sparkle
 * can use it.
 */
using Lean.Touch;
using UnityEngine;

public class SparkleBehavior : LeanSelectableBehaviour
{
    public Animator myAnimator;
    public Collider2D myCollider;
    public LeanSelectable mySelectable;
    public Transform anchorTransform;
    public RewardObject myReward;

    public void Init(Transform anchor, RewardObject reward)
    {
        anchorTransform = anchor;
        myReward = reward;

        myCollider.enabled = true;
        transform.position = anchorTransform.position;

        // The handler is added on each Init and removed in DespawnSparkle, so a reused pooled
        // instance holds one subscription per spawn.
        CameraMovement.Instance.RoomChanged += OnRoomChange;

        if(CameraMovement.Instance.CurrentRoom != GlobalData.CameraRoomsIndex.MAIN_GAME)
        {
            gameObject.SetActive(false);
        }
    }

    public void DespawnByTime()
    {
        DespawnSparkle();
    }

    public void RewardAnimation()
    {
        ClaimReward();

        DespawnSparkle();
        
        MissionsManager.instance.UpdateMissions(GlobalData.MissionsType.CollectSparkle);
    }

    protected override void OnSelectUp(LeanFinger finger)
    {
        if (finger.Tap)
        {
            RewardAnimation();
        }

        mySelectable.Deselect();
    }

    void DespawnSparkle()
    {
        CameraMovement.Instance.RoomChanged -= OnRoomChange;
        SparklePositions.instance.ReturnAvailablePosition(anchorTransform);
        PoolManager.Instance.GetPrefabPool("sparkle_particle").Despawn(this.gameObject);
    }

    void ClaimReward()
    {
        if (myReward.rewardType == GlobalData.RewardsType.Coins)
        {
            // Only coin rewards pay out, and the coins are added when the particle callback runs,
            // not at the moment of the tap.
            ParticleManager.instance.SpawnBunchOfParticles(7,
                "coins_particle_ui",
                null,
                transform.position,
                isCosmetic: true,
                isWorldSpace: false,
                callback: () => { CurrencyManager.Instance.AddCoins(myReward.rewardAmount); });
        }
    }

    private void OnRoomChange(int newRoom)
    {
        if(newRoom != (int)GlobalData.CameraRoomsIndex.MAIN_GAME)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true); 
        }
    }
}
