/*
 * A weapon with no actions that is always usable; Init only activates it and restores the local
 * pose captured in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hammer : MonoBehaviour, IWeapon
{
    private Vector3 _startPos;
    private Vector3 _startAngle;

    public Image Multiple { get; set; }
    public GameObject GameObject { get => gameObject; }

    private void Awake()
    {
        _startPos = transform.localPosition;
        _startAngle = transform.localEulerAngles;
    }

    public void Action()
    {

    }

    public void ActionDown()
    {

    }

    public void ActionUp()
    {

    }

    public bool IsAble()
    {
        return true;
    }

    /// <summary>
    /// Unlike FishRoad, the parent argument is ignored and the current parent is kept.
    /// </summary>
    public void Init(Transform parent)
    {
        gameObject.SetActive(true);

        transform.localPosition = _startPos;
        transform.localEulerAngles = _startAngle;
    }
}
