public enum ItemType
{
    Salmon
}
