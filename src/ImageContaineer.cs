/*
 * Turns a serialized list of images into an ID lookup during Awake and then drops the list.
 * GetItem therefore works only after Awake has run.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ImageContaineer : Containeer<ItemsImage>
{
    [SerializeField] List<ItemsImage> _itemsImages;

    private Dictionary<int, ItemsImage> _byId;
    private void Awake()
    {
        _byId = new Dictionary<int, ItemsImage>(_itemsImages.Count);
        foreach(var i in _itemsImages)
        {
            // Dictionary.Add throws if two entries share an ID, so IDs in the list must be unique.
            _byId.Add(i.ID,i);
        }
        _itemsImages.Clear();
        _itemsImages = null;
    }
    public override ItemsImage GetItem(int id)
    {
        // An unknown id returns null instead of throwing.
        if(_byId.ContainsKey(id))
        {
            return _byId[id];
        }
        return null;
    }
}

[System.Serializable]
public class ItemsImage
{
    [SerializeField]private int _id;
    [SerializeField] Sprite _image;
    public int ID
    {
        get => _id;
    }
    /// <summary>
    /// Not serialized, so it starts null until it is assigned through Name.
    /// </summary>
    private string _name;
    public Sprite Image
    {
        get => _image;
    }
    public string Name
    {
        get => _name;
        set
        {
            _name = value;
        }
    }
}
