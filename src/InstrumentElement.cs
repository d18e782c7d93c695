/*
 * Displays one bag item as an inventory slot, with its sprite and a count label. Assigning Item
 * recomputes whether the slot is empty and redraws it. Clicks go to the InstrumentPanel on the
 * parent object, and the panel toggles the slot's active marker to show the selection.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class InstrumentElement : MonoBehaviour
{
    [SerializeField]
    private Image _image;
    [SerializeField]
    private Text _count;
    [SerializeField]
    private Image _active;

    private BagItem _item;
    private bool _isEmpty;

    public BagItem Item
    {
        get { return _item; }
        set
        {
            _item = value;
            // A slot counts as empty when the item has a count of zero or less, or an ItemID of
            // -1, even if the item object itself is set.
            _isEmpty = _item.Count <= 0 || _item.ItemID == -1;
            DrawSelf();
        }
    }

    public bool IsEmpty
    {
        get { return _isEmpty; }
    }

    public void OnElementClick()
    {
        // An empty slot reports null, so the panel deselects its current slot and clears the
        // unit's weapon.
        if(!_isEmpty)
            transform.parent.GetComponent<InstrumentPanel>().OnElementClick(this);
        else
            transform.parent.GetComponent<InstrumentPanel>().OnElementClick(null);
    }

    public void SetElementActive(bool state)
    {
        _active.gameObject.SetActive(state);
    }

    private void DrawSelf()
    {
        if(IsEmpty)
        {
            _image.gameObject.SetActive(false);
            _count.gameObject.SetActive(false);
        }
        else
        {
            _image.sprite = ContaineerManager.GetInstance().GetImage(_item.ItemID).Image;
            _image.gameObject.SetActive(true);

            // A single item shows no number; a count of 3 shows "3".
            _count.text = _item.Count == 1 ? String.Empty : Convert.ToString(_item.Count);
            _count.gameObject.SetActive(true);
        }
    }

    public void Clear()
    {
        // Only the flag and the display are reset here; _item keeps the previous value, so Item
        // still returns it.
        _isEmpty = true;
        DrawSelf();
    }
}
