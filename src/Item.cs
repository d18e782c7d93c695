/*
 * Plain data for an item and its requirements, where Type holds one of the byte constants
 * Consumable or Usable.
 */
using System.Collections.Generic;
using UnityEngine;

public class Item
{
    public int ID { get; set; }
    public string Name { get; set; }
    public string Discription { get; set; }
    public List<Require> Requires { get; set; }
    public const byte Consumable = 0;
    public const byte Usable = 1;
    public byte Type { get; set; }
    /// <summary>
    /// Creates a new Requires list, but the Require objects inside it are shared with the original.
    /// A null Requires makes the List constructor throw.
    /// </summary>
    public Item Clone()
    {
        return new Item
        {
            ID = ID,
            Name = Name,
            Discription = Discription,
            Requires = new List<Require>(Requires),
            Type = Type
        };
    }
}
public class Require
{
    public int ItemID { get; set; }
    public int ItemNeed { get; set; }
}
