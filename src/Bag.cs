using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Bag : MonoBehaviour
{
    [SerializeField]
    private List<BagItem> _items = new List<BagItem>();

    private List<IOnBagChanged> _listeners = new List<IOnBagChanged>();

    public List<BagItem> BagItems
    {
        get { return _items; }
    }

    /// <summary>
    /// The items that have a weapon in the scene, in bag order.
    /// </summary>
    public List<BagItem> BagItemsUsable
    {
        get { return _items.Where(i => ContaineerManager.GetInstance().GetWeapon(i.ItemID) != null).ToList(); }
    }

    /// <summary>
    /// Stacks on the item with the same ID, else adds a new one, then tells every listener.
    /// </summary>
    public void AddItem(ItemType type)
    {
        BagItem item = _items.Find(i => i.ItemID == (int)type);
        if (item != null)
        {
            item.Count++;
        }
        else
        {
            _items.Add(new BagItem { ItemID = (int)type, Count = 1 });
        }

        foreach (IOnBagChanged listener in _listeners)
        {
            listener.OnBagChanged();
        }
    }

    /// <summary>
    /// The new listener is told at once, so it starts in sync.
    /// </summary>
    public void AddBagListener(IOnBagChanged listener)
    {
        _listeners.Add(listener);
        listener.OnBagChanged();
    }
}
