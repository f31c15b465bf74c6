/*
 * Holds serializable order/probability pairs for penguins and draws a batch of penguin orders from
 * weighted data through the rds table classes. GetPinguBatchTable builds a fresh table on each
 * call. UpdatePinguProbability edits one stored pair and then saves the whole table.
 */
using rds;
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class PinguTable
{
    [SerializeField]
    public List<PinguTableObject> listOfPingusProbabilities = new List<PinguTableObject>();

    public List<int> GetPinguBatchTable(int batchAmount, Dictionary<int, int> penguinData)
    {
        List<int> output = new List<int>();

        // Each dictionary key becomes a PinguRDS entry carrying that order, added with the key's
        // value. rdsCount is set to batchAmount before the results are read, and each result is
        // read back as its order.
        RDSTable table = new RDSTable();
        table.rdsCount = batchAmount;

        foreach (KeyValuePair<int, int> pair in penguinData)
        {
            PinguRDS rds = new PinguRDS(pair.Key);
            table.AddEntry(rds, pair.Value);
        }

        foreach (PinguRDS item in table.rdsResult)
        {
            output.Add(item.order);
        }

        return output;
    }

    public void UpdatePinguProbability(int pinguOrder, int newProbability)
    {
        // Find returns null when no pair has this order, so an unknown order throws before
        // anything is saved.
        listOfPingusProbabilities.Find(x => x.order == pinguOrder).probability = newProbability;
        SaveManager.Instance.SavePinguTable(this);
    }

   
}

[Serializable]
public class PinguTableObject
{
    [SerializeField]
    public int order;
    [SerializeField]
    public int probability;

    public void SetData(int _order, int _probability)
    {
        order = _order;
        probability = _probability;
    }

}

public class PinguRDS : RDSObject
{
    public int order;

    public PinguRDS(int _order)
    {
        order = _order;
    }
}
