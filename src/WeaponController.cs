/*
 * Holds the current weapon, attaches it to this transform, and forwards input to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeaponController : MonoBehaviour
{
    [SerializeField] private Image _multiple;
    private IWeapon _currentWeaponObject;

    public void SetWeapon(IWeapon weapon)
    {
        // The previous weapon is handed to ContaineerManager's DestroyWeapon before it is
        // replaced, including when the new weapon is null.
        if (_currentWeaponObject != null)
        {
            ContaineerManager.GetInstance().DestroyWeapon(_currentWeaponObject.GameObject);
        }

        // Hidden on every change. The weapon receives the image through Multiple and can show it
        // again.
        _multiple.gameObject.SetActive(false);
        _currentWeaponObject = weapon;

        if (weapon != null)
        {
            // The weapon is parented and initialised before Multiple is set.
            weapon.GameObject.transform.parent = transform;
            weapon.Init(transform);
            _currentWeaponObject.Multiple = _multiple;
        }
    }

    public void ClearWeapon()
    {
        SetWeapon(null);
    }

    public void Action()
    {
        // Each action forwards only when a weapon is present and IsAble returns true. Otherwise
        // the call does nothing.
        if (_currentWeaponObject != null && _currentWeaponObject.IsAble())
        {
            _currentWeaponObject.Action();
        }
    }

    public void ActionDown()
    {
        if (_currentWeaponObject != null && _currentWeaponObject.IsAble())
        {
            _currentWeaponObject.ActionDown();
        }
    }

    public void ActionUp()
    {
        if (_currentWeaponObject != null && _currentWeaponObject.IsAble())
        {
            _currentWeaponObject.ActionUp();
        }
    }
}
