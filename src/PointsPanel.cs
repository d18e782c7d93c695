using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The HUD: one bar per pool, in PointType order, filled to the pool's percentage.
/// </summary>
public class PointsPanel : MonoBehaviour, IOnPointsChange
{
    [SerializeField] private Unit _unit;
    [SerializeField] private Image[] _bars;

    private void Start()
    {
        _unit.AddPointListener(this);
    }

    public void OnPointsChange(float hp, float wp, float fp, float ap)
    {
        OnPointChange(UnitPointsModule.PointType.HP, hp);
        OnPointChange(UnitPointsModule.PointType.WP, wp);
        OnPointChange(UnitPointsModule.PointType.FP, fp);
        OnPointChange(UnitPointsModule.PointType.AP, ap);
    }

    public void OnPointChange(UnitPointsModule.PointType type, float value)
    {
        _bars[(int)type].fillAmount = value / 100;
    }
}
