/*
 * Grid base that holds an egg. Init shows the base sprite only if the save data marks it bought,
 * and Spawn plays a merge or creation particle and asks PinguEggsManager for the egg. Release
 * plays the disappear animation and clears the save data, including the bought flag, so releasing
 * its egg leaves the base unbought.
 */
using UnityEngine;

public class PinguEggBase : MergeableBase
{
    public override void Init(Sprite mySprite, SaveGame.MergeBaseData saveData)
    {
        defaultSprite = mySprite;
        SaveData = saveData;

        if (SaveData.bought)
        {
            spriteRenderer.sprite = defaultSprite;
            spriteRenderer.enabled = true;
        }
        else
        {
            spriteRenderer.sprite = null;
            spriteRenderer.enabled = false;
        }
    }

    public override void Spawn(int order, SpawnType spawnType, MergeableType mergeableType, PuzzlePiecesContainer puzzleContainer = null)
    {
        switch (spawnType)
        {
            case SpawnType.ByMerge:
                ParticleManager.instance.GenerateParticle("merge_particle", BasePosition);
                break;
            case SpawnType.ByCreate:
                ParticleManager.instance.GenerateParticle("spawn_particle", BasePosition);
                break;
            case SpawnType.ByDefault:
                break;
        }

        PinguEggsManager.Instance.SpawnPenguinEgg(order, spawnType, mergeableType, this, puzzleContainer);
        
        // From order 3 on, the base starts its pre-disappear animation as soon as such an egg
        // spawns.
        if (order >= 3)
        {
            animator.SetTrigger(GlobalData.AnimatorParameters.GetId("predisappear"));
        }        
    }

    public override void Release()
    {
        handledObject = null;
        
        animator.SetTrigger(GlobalData.AnimatorParameters.GetId("disappear"));
        if (orderText != null)
            orderText.text = "";

        SaveData.hasMergeable = false;
        SaveData.mergeableOrder = 0;
        SaveData.mergeableType = MergeableType.Egg;
        SaveData.bought = false;

    }

    public override bool IsTargetable
    {
        get
        {
            // Targetable only when bought and holding a mergeable that is itself targetable; an
            // unbought base returns false without reading handledObject.
            if (SaveData.bought && !SaveData.hasMergeable)
            {
                return false;
            }

            if (SaveData.bought && SaveData.hasMergeable && handledObject.IsTargetable)
            {
                return true;
            }

            return false;
        }
    }
}
