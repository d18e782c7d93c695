/*
 * Opens the item detail panel and fills it from an Item. The sprite is looked up by item ID, the
 * name and description come from the item, and the requirements go to the RequiresPanel together
 * with the item.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemPanel : MonoBehaviour
{
    [SerializeField]
    private Image _itemImage;
    [SerializeField]
    private Text _itemName;
    [SerializeField]
    private Text _description;
    [SerializeField]
    private RequiresPanel _requiresPanel;

    private Item _item;

    public void ShowItem(Item item)
    {
        gameObject.SetActive(true);

        _item = item;

        _itemImage.sprite = ContaineerManager.GetInstance().GetImage(_item.ID).Image;
        _itemName.text = _item.Name;
        _description.text = _item.Discription;
        _requiresPanel.ShowRequires(_item.Requires, item);
    }
}
