/*
 * Saved record of one won collectible: its configured id and whether it is still pending.
 */
using System;

[Serializable]
public class Collectible
{
    public int collectibleId;
    public bool isPending;

    public Collectible()
    {
        this.collectibleId = 0;
        this.isPending = false;
    }
}
