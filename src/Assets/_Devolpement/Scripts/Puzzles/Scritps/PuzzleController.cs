/*
 * Scene-wide entry point for the puzzle collection. In Start it loads PuzzleData from SaveManager
 * and brings it in line with the PinguPuzzleSO; after that it offers operations that mark pieces
 * pending, unlock them and count them. Every change is saved at once. Changes to pending pieces
 * then raise PuzzlePieceDiscovered, followed by PuzzlePiecePending with the total pending count.
 * Other code reaches the controller through the static instance set in Awake, and puzzleData is
 * null until Start runs.
 */
using DG.Tweening;
using UnityEngine;

public class PuzzleController : MonoBehaviour
{
    public delegate void OnPuzzlePiecePending(int pendingPieces);
    public event OnPuzzlePiecePending PuzzlePiecePending;

    public delegate void OnPuzzlePieceDiscovered();
    public event OnPuzzlePieceDiscovered PuzzlePieceDiscovered;

    public delegate void PnPuzzlePieceUnlocked();
    public event PnPuzzlePieceUnlocked PuzzlePieceUnlocked;

    public static PuzzleController instance;

    public PinguPuzzleSO pinguPuzzleSO;
    public float probabilityToFindPieceInPenguins = 10f;
    private PuzzleData puzzleData;
    public PuzzleData PuzzleData { get { return puzzleData; } }

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        // A save written with file version 0 has its puzzle data cleared before loading, so
        // InitPuzzles rebuilds it from the asset.
        if (Singleton<GameDataManager>.Instance.LoadedFileVersion == 0)
        {
            SaveManager.Instance.ClearPuzzlesData();
        }

        puzzleData = SaveManager.Instance.LoadPuzzleData();
        puzzleData.InitPuzzles(pinguPuzzleSO);

        // Fires once at startup so listeners can show pending pieces restored from the save.
        PuzzlePiecePending?.Invoke(puzzleData.GetPendingPiecesAmount());
    }

    public void SetRandomPiecePending(PenguinCategory category = PenguinCategory.None, bool reduceRemaining = false)
    {
        // With None, the puzzle is picked at random from all puzzles that are unfinished and still
        // have room for another pending piece. With a category, only that category's puzzle is
        // tried. A null result makes the whole call do nothing.
        PinguPuzzle puzzle = category == PenguinCategory.None ? puzzleData.GetRandomUnfinishedPuzzle() : puzzleData.GetRandomUnfinishedPuzzleByCategory(category);

        if (puzzle != null)
        {
            PuzzlePiece puzzlePiece = puzzle.GetRandomMissingPuzzlePiece();
            puzzle.SetPendingPiece(puzzlePiece);

            // reduceRemaining also spends one of the puzzle's remaining pieces, which is the
            // counter the unlocked-category queries check.
            if (reduceRemaining)
            {
                puzzle.ReduceRemainigPieces();
            }

            SaveManager.Instance.SavePuzzlesData(puzzleData);
            PuzzlePieceDiscovered?.Invoke();
            PuzzlePiecePending?.Invoke(puzzleData.GetPendingPiecesAmount());
        }
    }

    public void SetTutorialPiecePending()
    {
        PinguPuzzle puzzle = puzzleData.GetPuzzleByCategory(PenguinCategory.Babies);

        if (puzzle != null)
        {
            // Takes the piece at list position 8 of the Babies puzzle, so that puzzle needs more
            // than 8 pieces.
            int index = 8;
            PuzzlePiece puzzlePiece = puzzle.GetPuzzlePieceByIndex(index);
            puzzle.SetPendingPiece(puzzlePiece);

            SaveManager.Instance.SavePuzzlesData(puzzleData);
            PuzzlePieceDiscovered?.Invoke();
            PuzzlePiecePending?.Invoke(puzzleData.GetPendingPiecesAmount());
        }
    }

    public bool HasAvailablePuzzles()
    {
        return puzzleData.HasAvailablePuzzles();
    }

    public bool HasPuzzlePendingPiecesByCategory(PenguinCategory category)
    {
        return puzzleData.HasPuzzlePendingPiecesByCategory(category);
    }

    public PenguinCategory GetCategoryWithPendingPieces()
    {
        return puzzleData.GetCategoryWithMostPendingPieces();
    }

    public bool HasRemainingPieces(PenguinCategory category)
    {
        // Assumes a puzzle exists for the category, because GetPuzzleByCategory returns null
        // otherwise.
        return puzzleData.GetPuzzleByCategory(category).HasRemainigPieces();

    }

    public int CompletedPuzzlesCount { get { return puzzleData.GetFinishedPuzzlesAmount(); } }
    public int AllPuzzlesCount { get { return puzzleData.GetAllPuzzlesAmount(); } }

    public void ReduceRemainigPieces(PenguinCategory category)
    {
        puzzleData.GetPuzzleByCategory(category).ReduceRemainigPieces();
        SaveManager.Instance.SavePuzzlesData(puzzleData);
    }

    public void UnlockPiece(int puzzleIndex, PenguinCategory category = PenguinCategory.None)
    {
        // With None, a random puzzle is drawn the same way as in SetRandomPiecePending; otherwise
        // the category's puzzle is used. puzzleIndex is the piece index inside that puzzle.
        PinguPuzzle puzzle = category == PenguinCategory.None? puzzleData.GetRandomUnfinishedPuzzle(): puzzleData.GetPuzzleByCategory(category);

        if (puzzle != null)
        {
            puzzle.UnlockPuzzlePiece(puzzleIndex);

            SaveManager.Instance.SavePuzzlesData(puzzleData);

            // When the first piece of puzzle 0 (the Babies category) is unlocked, the rate
            // notification is scheduled for 5 seconds later. Invoke finds the method by its name,
            // so renaming ShowRateMeNotification silently stops the notification.
            if (puzzle.puzzleId == 0 && puzzle.UnlockedPiecesCount == 1)
            {
                Invoke("ShowRateMeNotification", 5f);
            }

            PuzzlePieceUnlocked?.Invoke();
        }
    }

    private void ShowRateMeNotification()
    {
        LocalNotificationsController.instance.ShowRateNotification();
    }

    public void SetRandomPiecePendingByUnlockedCategories()
    {
        PinguPuzzle puzzle = puzzleData.GetRandomPuzzleFromUnlockedCategories();

        if (puzzle != null)
        {
            PuzzlePiece puzzlePiece = puzzle.GetRandomMissingPuzzlePiece();
            puzzle.SetPendingPiece(puzzlePiece);
            puzzle.ReduceRemainigPieces();

            SaveManager.Instance.SavePuzzlesData(puzzleData);
            PuzzlePieceDiscovered?.Invoke();
            PuzzlePiecePending?.Invoke(puzzleData.GetPendingPiecesAmount());
        }
    }

    public PenguinCategory GetRandomCategoryFromUnlockedCategories()
    {
        PinguPuzzle puzzle = puzzleData.GetRandomPuzzleFromUnlockedCategories();

        if(puzzle == null)
        {
            return PenguinCategory.Babies;
        }

        // The cast works because puzzleId stores the category's enum value. Babies is returned
        // when no unlocked puzzle has remaining pieces.
        return (PenguinCategory)puzzle.puzzleId;
    }
}
