/// <summary>
/// A value type holding three signed-byte coordinates X, Z and L, built by Create.
/// </summary>
public struct TablePosition
{
    public sbyte X, Z, L;
    public static TablePosition Create(sbyte x, sbyte z,sbyte l)
    {
        return new TablePosition { L = l, X = x, Z = z };
    }
}
