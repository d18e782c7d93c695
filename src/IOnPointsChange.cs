public interface IOnPointsChange
{
    /// <summary>
    /// All four pools, each as a percentage of its max.
    /// </summary>
    void OnPointsChange(float hp, float wp, float fp, float ap);

    void OnPointChange(UnitPointsModule.PointType type, float value);
}
