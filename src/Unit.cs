using UnityEngine;

public class Unit : MonoBehaviour
{
    [SerializeField] private WeaponController _weaponController;

    private UnitPointsModule _points = new UnitPointsModule();

    public void SetWeapon(IWeapon weapon)
    {
        _weaponController.SetWeapon(weapon);
    }

    public void Damage(UnitPointsModule.PointType type, float value)
    {
        _points.Damage(type, value);
    }

    public void AddPointListener(IOnPointsChange listener)
    {
        _points.AddPointListener(listener);
    }
}
