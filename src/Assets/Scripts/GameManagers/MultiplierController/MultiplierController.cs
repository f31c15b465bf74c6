/*
 * Keeps named multiplier amounts loaded from the save on Start. After each change it raises
 * MultiplierChange and saves the whole dictionary, and it reports their sum as the total.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MultiplierController : MonoBehaviour
{
	public static MultiplierController instance;

	public delegate void OnMultiplierChange();

	public event OnMultiplierChange MultiplierChange;

	public Dictionary<string, float> CurrentMultipliers{ get; private set; }

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		CurrentMultipliers = SaveManager.Instance.LoadMultipliersData();
	}

	public void AddMultiplier(string name, float percentage)
	{
		// Amounts under an existing name add up: 0.1 added twice gives 0.2.
		if (CurrentMultipliers.ContainsKey(name))
		{
			CurrentMultipliers[name] += percentage;
		}
		else
		{
			CurrentMultipliers.Add(name, percentage);
		}
		MultiplierChange?.Invoke();
		SaveManager.Instance.SaveMultipliersData(CurrentMultipliers);
	}


	public void RemoveMultiplier(string name)
	{
		if (CurrentMultipliers.ContainsKey(name))
		{
			CurrentMultipliers.Remove(name);
			MultiplierChange?.Invoke();
			SaveManager.Instance.SaveMultipliersData(CurrentMultipliers);
		}
	}

	public void ReduceMultiplier(string name, float amount)
	{
		if (CurrentMultipliers.ContainsKey(name))
		{
			CurrentMultipliers[name] -= amount;
			// An entry is removed only when it drops below zero; exactly zero stays stored.
			if (CurrentMultipliers[name] < 0)
			{
				CurrentMultipliers.Remove(name);
			}
			MultiplierChange?.Invoke();
			SaveManager.Instance.SaveMultipliersData(CurrentMultipliers);
		}
	}

	public float GetTotalMultipliers()
	{
		// Sum of all entries, 0 when none are stored; CurrentMultipliers is null until Start has
		// loaded it.
		return CurrentMultipliers.Sum(x => x.Value);
	}
}
