/*
 * Serializable save state for all puzzles: one PinguPuzzle per category, with puzzleId holding the
 * category's enum value. InitPuzzles fills in puzzles from the asset. The queries filter puzzles
 * by unlock state, pending pieces and the save data's MaxUnlockedCategory. The random picks return
 * null when nothing qualifies, and the controller treats null as "do nothing".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[Serializable]
public class PuzzleData
{
    [SerializeField]
    public List<PinguPuzzle> puzzles = new List<PinguPuzzle>();

    public void InitPuzzles(PinguPuzzleSO puzzleSO)
    {
        // An empty list gets every puzzle from the asset, and a list with a different count gets
        // only the categories it lacks. When the counts match nothing is added, even if the
        // categories differ.
        if (puzzles.Count <= 0)
        {
            foreach (PinguPuzzleData puzzleData in puzzleSO.puzzles)
            {
                PinguPuzzle puzzle = new PinguPuzzle();
                // Pieces get indices 0 to numberOfPieces-1, and remainingPieces starts at
                // numberOfPieces.
                puzzle.GeneratePuzzlePieces(puzzleData.numberOfPieces);
                puzzle.puzzleId = (int)puzzleData.puzzleCategory;
                puzzles.Add(puzzle);
            }
        }
        else if (puzzles.Count != puzzleSO.puzzles.Count)
        {
            foreach (PinguPuzzleData puzzleData in puzzleSO.puzzles)
            {
                if (!puzzles.Exists(x => x.puzzleId == (int)puzzleData.puzzleCategory))
                {
                    PinguPuzzle puzzle = new PinguPuzzle();
                    puzzle.GeneratePuzzlePieces(puzzleData.numberOfPieces);
                    puzzle.puzzleId = (int)puzzleData.puzzleCategory;
                    puzzles.Add(puzzle);
                }
            }
        }
    }

    public PinguPuzzle GetRandomUnfinishedPuzzle()
    {
        // HasPendingPieces is true while pending plus unlocked pieces are fewer than all pieces,
        // i.e. while another piece can still be marked pending.
        List<PinguPuzzle> availablePuzzles = puzzles.FindAll(x => (!x.IsPuzzleFinished() && x.HasPendingPieces()));

        if (availablePuzzles.Count <= 0)
        {
            return null;
        }

        int randomIndex = UnityEngine.Random.Range(0, availablePuzzles.Count);

        return availablePuzzles[randomIndex];
    }


    public PinguPuzzle GetRandomUnfinishedPuzzleByCategory(PenguinCategory penguinCategory)
    {
        PinguPuzzle puzzle = GetPuzzleByCategory(penguinCategory);

        // Throws if no puzzle has this category. Otherwise it returns that one puzzle, or null,
        // without any random choice.
        if (!puzzle.HasPendingPieces() || puzzle.IsPuzzleFinished())
        {
            return null;
        }

        return puzzle;
    }

    public PinguPuzzle GetRandomPuzzleFromUnlockedCategories()
    {
        PenguinCategory maximumCategory = Singleton<GameDataManager>.Instance.GetWorldSavedData().PenguinsData.MaxUnlockedCategory;
        // Relies on enum order. With MaxUnlockedCategory Cooks (2), only ids 0, 1 and 2 (Babies,
        // Hardworking, Cooks) qualify, and only if remainingPieces is above zero.
        List<PinguPuzzle> availablePuzzles = puzzles.FindAll(x => (x.puzzleId >= 0 && x.puzzleId <= (int)maximumCategory && x.HasRemainigPieces()));

        if (availablePuzzles.Count <= 0)
        {
            return null;
        }

        int randomIndex = UnityEngine.Random.Range(0, availablePuzzles.Count);

        return availablePuzzles[randomIndex];
    }

    public PinguPuzzle GetPuzzleByCategory(PenguinCategory category)
    {
        return puzzles.Find(x => x.puzzleId == (int)category);
    }

    public bool HasAvailablePuzzles()
    {
        PenguinCategory maximumCategory = Singleton<GameDataManager>.Instance.GetWorldSavedData().PenguinsData.MaxUnlockedCategory;
        return puzzles.FindAll(x => (x.puzzleId >= 0 && x.puzzleId <= (int)maximumCategory && x.HasRemainigPieces())).Count > 0;
    }


    public bool HasPuzzlePendingPiecesByCategory(PenguinCategory category)
    {
        return GetPuzzleByCategory(category).HasPendingPieces();
    }

    public PenguinCategory GetCategoryWithMostPendingPieces()
    {
        PinguPuzzle[] orderedPuzzles = puzzles.ToArray();
        // Sorts a copy by pending count, largest first. Array.Sort is unstable, so ties come out
        // in no set order. An empty list makes the [0] access below throw.
        Array.Sort(orderedPuzzles, delegate (PinguPuzzle puzzle1, PinguPuzzle puzzle2) 
        {
            return puzzle2.pendingPieces.Count.CompareTo(puzzle1.pendingPieces.Count);
        });

        // The asset list is indexed by puzzleId, so each entry must sit at its category's enum
        // position.
        return PuzzleController.instance.pinguPuzzleSO.GetPinguPuzzleData(orderedPuzzles[0].puzzleId).puzzleCategory;
    }

    public int GetFinishedPuzzlesAmount()
    {
        return puzzles.FindAll(puzzle => puzzle.IsPuzzleFinished()).Count;
    }

    public int GetAllPuzzlesAmount()
    {
        return puzzles.Count;
    }

    public int GetPendingPiecesAmount()
    {
        return puzzles.Sum(x => x.pendingPieces.Count);
    }

    public int GetUnlockedPiecesAmount()
    {
        return puzzles.Sum(x => x.UnlockedPiecesCount);
    }



}
