/*
 * Keeps weapon objects keyed by Id. All of them are hidden at Start, GetItem looks one up, and
 * Destroy puts it back under this container.
 */
using System.Collections.Generic;
using UnityEngine;

public class WeaponContaineer : Containeer<IWeapon>
{
    [SerializeField] private List<WeaponContain> _weapons;

    // Start is called before the first frame update
    void Start()
    {
        foreach(var i in _weapons)
        {
            i.Weapon.SetActive(false);
        }
    }
    public override IWeapon GetItem(int id)
    {
        // Linear search that returns the first match. It returns null when no Id matches, or when
        // the object has no IWeapon component.
        foreach (var i in _weapons)
        {
            if (id== i.Id)
            {
                return i.Weapon.GetComponent<IWeapon>();
            }
        }
        return null;
    }

    public void Destroy(GameObject weapon)
    {
        foreach (var i in _weapons)
        {
            // Objects that are not in the list are left untouched.
            if (i.Weapon == weapon)
            {
                weapon.transform.parent = transform;
                weapon.SetActive(false);
            }
        }
    }
}

[System.Serializable]
public class WeaponContain
{
    public int Id;
    public GameObject Weapon;
}
