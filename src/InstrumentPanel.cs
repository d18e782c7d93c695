/*
 * Holds the child InstrumentElement slots and mirrors the bag's usable items into them each time
 * the bag reports a change. One slot can be active at a time, and selecting it equips the matching
 * weapon on the unit. Awake must run before Start, so the slot list is built before the panel
 * registers with the bag.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using System.Collections.Generic;

public class InstrumentPanel : MonoBehaviour, IOnBagChanged
{
    [SerializeField]
    private Bag _bag;
    [SerializeField]
    private Unit _unit;

    private List<InstrumentElement> _elements;
    private InstrumentElement _activeElement;

    void Awake()
    {
        // Slots are collected in hierarchy order, which decides which bag item lands in which
        // slot.
        _elements = GetComponentsInChildren<InstrumentElement>().ToList();
        Debug.Log(_elements.Count);
    }

	void Start ()
    {
        _bag.AddBagListener(this);
	}

    public void OnElementClick(InstrumentElement element)
    {
        // The old marker is switched off first, so clicking the same slot again ends with it still
        // active.
        if(_activeElement)
        {
            _activeElement.SetElementActive(false);
        }

        _activeElement = element;
        // A null selection passes null to SetWeapon, which unequips the unit.
        _unit.SetWeapon(_activeElement != null ? ContaineerManager.GetInstance().GetWeapon(_activeElement.Item.ItemID) : null);

        if (_activeElement)
        {
            _activeElement.SetElementActive(true);
        }
    }

    public BagItem ActiveElement
    {
        get
        {
            if (_activeElement != null)
                return _activeElement.Item;

            return null;
        }
    }

    public void OnBagChanged()
    {
        List<BagItem> items = _bag.BagItemsUsable;
        // Fills as many slots as both lists allow. With 5 items and 8 slots, slots 0–4 are filled
        // and 5–7 cleared; with 10 items and 8 slots, items 8 and 9 go unshown.
        int minCount = items.Count < _elements.Count ? items.Count : _elements.Count;

        for (int i = 0; i < minCount; i++)
        {
            _elements[i].Item = items[i];
        }

        if(minCount < _elements.Count)
        {
            for (int i = minCount; i < _elements.Count; i++)
            {
                _elements[i].Clear();
            }
        }
    }
}
