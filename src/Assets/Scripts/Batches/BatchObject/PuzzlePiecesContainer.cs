/*
 * Carries a penguin's puzzle-piece result (whether it has pieces, how many, which category, and
 * whether it is the tutorial) from PenguinBatchObject.OnSelect into the grid spawn.
 */
using System;
[Serializable]
public class PuzzlePiecesContainer
{
    public bool hasPuzzle;
    public int puzzleCounter;
    public PenguinCategory category;
    public bool isTutorial = false;

    public PuzzlePiecesContainer(bool hasPuzzle, int puzzleCounter, PenguinCategory category, bool isTutorial)
    {
        this.hasPuzzle = hasPuzzle;
        this.puzzleCounter = puzzleCounter;
        this.category = category;
        this.isTutorial = isTutorial;
    }
}
