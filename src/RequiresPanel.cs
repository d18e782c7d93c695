using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One slot per requirement: the required item's image and how many are needed. Slots past the list
/// are hidden.
/// </summary>
public class RequiresPanel : MonoBehaviour
{
    [SerializeField] private Image[] _images;
    [SerializeField] private Text[] _counts;

    public void ShowRequires(List<Require> requires, Item item)
    {
        for (int i = 0; i < _images.Length; i++)
        {
            bool used = i < requires.Count;
            _images[i].gameObject.SetActive(used);
            _counts[i].gameObject.SetActive(used);

            if (used)
            {
                _images[i].sprite = ContaineerManager.GetInstance().GetImage(requires[i].ItemID).Image;
                _counts[i].text = Convert.ToString(requires[i].ItemNeed);
            }
        }
    }
}
