using UnityEngine;
using UnityEngine.UI;

public interface IWeapon
{
    Image Multiple { get; set; }
    GameObject GameObject { get; }

    void Action();
    void ActionDown();
    void ActionUp();
    bool IsAble();
    void Init(Transform parent);
}
