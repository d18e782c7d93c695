using UnityEngine;

public class ContaineerManager : MonoBehaviour
{
    [SerializeField] private ImageContaineer _imageContaineer;
    [SerializeField] private WeaponContaineer _weaponContaineer;

    private static ContaineerManager _instance;

    private void Awake()
    {
        _instance = this;
    }

    public static ContaineerManager GetInstance()
    {
        return _instance;
    }

    public ItemsImage GetImage(int id)
    {
        return _imageContaineer.GetItem(id);
    }

    public IWeapon GetWeapon(int id)
    {
        return _weaponContaineer.GetItem(id);
    }

    /// <summary>
    /// Hands the weapon back to the WeaponContaineer, which hides it under itself.
    /// </summary>
    public void DestroyWeapon(GameObject weapon)
    {
        _weaponContaineer.Destroy(weapon);
    }
}
