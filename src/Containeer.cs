using UnityEngine;

public abstract class Containeer<T> : MonoBehaviour
{
    public abstract T GetItem(int id);
}
