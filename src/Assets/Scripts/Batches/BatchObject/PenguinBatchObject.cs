/*
 * A penguin entry on the scooter. When a batch is generated it receives its merge order, which
 * fixes its coin price, and it may receive puzzle pieces. When the player selects it, it pays that
 * price and spawns the penguin, with its pieces, on a free grid base. Pieces are taken out of
 * PuzzleController's remaining stock as soon as they are assigned here, not when the penguin is
 * selected.
 */
using System;
using UnityEngine;
using DG.Tweening;

[Serializable]
public class PenguinBatchObject : BatchObject
{
    public bool hasPuzzlePiece;
    public int puzzlePieceCount;
    public PenguinCategory assignedPuzzleCategory;
    public int order = 1;
    public int penguinPrice = 1;

    public PenguinBatchObject()
    {
        type = BatchType.Penguin;
        objectPoolKey = "MotorScooterPingu";
        hasPuzzlePiece = false;
        puzzlePieceCount = 0;
    }

    public void SetPenguinOrder(int _order)
    {
        order = _order;

        // The price is the entry payment from the penguin data for this order. It is looked up
        // once here and reused by OnSelect.
        penguinPrice = Singleton<PingusManager>.Instance.GetPenguinDataByOrder(order).entryPayment;
    }

    public void SetPuzzlePieceData()
    {
        assignedPuzzleCategory = PuzzleController.instance.GetRandomCategoryFromUnlockedCategories();

        // Pieces are rolled only after the tutorial batch, which gets its forced piece through
        // SetTutorialPuzzleData. The roll happens once per object, and only while the chosen
        // category still has pieces both pending and in stock.
        if (Singleton<BatchController>.Instance.CurrentBatch.currentBatch > TutorialConditionChecker.BATCH_ID_FOR_PUZZLE_PIECE_TUTORIAL
            && !hasPuzzlePiece
            && PuzzleController.instance.HasPuzzlePendingPiecesByCategory(assignedPuzzleCategory)
            && PuzzleController.instance.HasRemainingPieces(assignedPuzzleCategory))
        {
            // Reseeds Unity's shared random state from the current clock ticks before rolling.
            UnityEngine.Random.InitState((int)DateTime.Now.Ticks);

            // The roll is 0 to 100 rounded to one decimal. With a probability of 12.5, rolls up to
            // 12.5 give a piece.
            float spawnProbabilityCtrl = (float)Math.Round(UnityEngine.Random.Range(0f, 100f), 1);
            hasPuzzlePiece = spawnProbabilityCtrl <= PuzzleController.instance.probabilityToFindPieceInPenguins;

            if (hasPuzzlePiece)
            {
                puzzlePieceCount++;
                PuzzleController.instance.ReduceRemainigPieces(assignedPuzzleCategory);
            }

            // SUSCRIPCIÓN
            if (Singleton<SubscriptionsController>.Instance.Initialized && Singleton<SubscriptionsController>.Instance.IsActiveSubscription && hasPuzzlePiece)
            {
                // Subscribers are topped up to PuzzlePieceMultiplier pieces while stock lasts.
                // With multiplier 3 and one piece found, i runs over 1 and 2, adding up to two
                // more pieces for a total of 3.
                for (int i = puzzlePieceCount; i < Singleton<SubscriptionsController>.Instance.mySubscriptionData.PuzzlePieceMultiplier; i++)
                {
                    if (PuzzleController.instance.HasPuzzlePendingPiecesByCategory(assignedPuzzleCategory)
                    && PuzzleController.instance.HasRemainingPieces(assignedPuzzleCategory))
                    {
                        puzzlePieceCount++;
                        PuzzleController.instance.ReduceRemainigPieces(assignedPuzzleCategory);
                    }
                }
            }
        }

    }

    public void SetTutorialPuzzleData()
    {
        // Forces one Babies piece without any roll. Batch.GenerateNewBatch calls this only for the
        // last penguin of the tutorial batch.
        assignedPuzzleCategory = PenguinCategory.Babies;
        hasPuzzlePiece = true;
        puzzlePieceCount++;
        PuzzleController.instance.ReduceRemainigPieces(assignedPuzzleCategory);
    }

    public override void OnSelect(GameObject pinguBatchObject)
    {
        // With no free base nothing happens: the view is not shrunk or despawned and no coins are
        // paid, so the entry stays selectable.
        if (Singleton<MergeGridController>.Instance.HasAvailableBase)
        {
            base.OnSelect(pinguBatchObject);

            //Call to add Coins
            int coinsEarned = penguinPrice;

            if (Singleton<SubscriptionsController>.Instance.Initialized && Singleton<SubscriptionsController>.Instance.IsActiveSubscription)
            {
                // A price of 4 with CoinsMultiplier 2 pays 8 coins.
                coinsEarned *= Singleton<SubscriptionsController>.Instance.mySubscriptionData.CoinsMultiplier;
            }

            Singleton<CurrencyManager>.Instance?.AddCoins(coinsEarned);

            // This is true for every penguin of the tutorial batch, not only the one carrying the
            // forced piece.
            bool isTutorial = Singleton<BatchController>.Instance.CurrentBatch.currentBatch == TutorialConditionChecker.BATCH_ID_FOR_PUZZLE_PIECE_TUTORIAL;

            PuzzlePiecesContainer penguinPuzzlePieces = new PuzzlePiecesContainer(hasPuzzlePiece, puzzlePieceCount, assignedPuzzleCategory, isTutorial);

            Singleton<MergeGridController>.Instance.SpawnInRandomBase(order, MergeableType.Character, penguinPuzzlePieces);
        }
    }

    public override GameObject OnSpawn()
    {
        return base.OnSpawn();
    }
}
