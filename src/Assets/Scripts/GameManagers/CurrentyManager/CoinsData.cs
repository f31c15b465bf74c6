/*
 * Serializable holder for the coin total; CurrencyManager swaps in the world's saved copy when a
 * world finishes loading.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinsData
{
  [SerializeField] public int totalCoins;

  public CoinsData() { }

}
