using System;

[Serializable]
public class BagItem
{
    public int ItemID;
    public int Count;
}
