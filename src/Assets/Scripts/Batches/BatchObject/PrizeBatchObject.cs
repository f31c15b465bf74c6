/*
 * A Prize-type batch entry spawned from the "PrizeObject" pool, using the base select-and-despawn
 * behavior.
 */
using System;
using UnityEngine;


[Serializable]
public class PrizeBatchObject : BatchObject
{
    public PrizeBatchObject()
    {
        type = BatchType.Prize;
        objectPoolKey = "PrizeObject";
    }

    public override void OnSelect(GameObject batchObject)
    {
        base.OnSelect(batchObject);
    }
}
