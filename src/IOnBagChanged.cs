public interface IOnBagChanged
{
    void OnBagChanged();
}
