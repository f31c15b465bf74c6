/*
 * Asset holding the roulette's reward entries. Each entry has a reward type, a probability, wheel
 * rotations and a min/max amount pair, and is also an rds table object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static GlobalData;

[Serializable]
public class WheelProbabilities : rds.RDSObject
{
    public RewardsType rewardType;
    public float probability;
    public int[] wheelRotations;
    public Vector2 minAndMaxAmount;

    public WheelProbabilities()
    {
    }
}

[CreateAssetMenu(fileName = "DefaultRouletteData", menuName = "RouletteData")]
public class RouletteData : ScriptableObject
{
    [SerializeField]
    public List<WheelProbabilities> rewards;
}
