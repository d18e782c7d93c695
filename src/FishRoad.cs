/*
 * Casts a float from a rod and, once a fixed time has passed, resets the rod and adds a salmon to
 * a Bag three parents up. ActionDown detaches the float and launches it with physics. Update
 * counts time only while the cast is out, and when the time is up calls Init with the saved
 * parent. Init re-attaches the float at the local pose captured in Awake and makes it kinematic
 * and a trigger again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class FishRoad : MonoBehaviour, IWeapon
{
    [SerializeField] private float _force = 15f;
    [SerializeField] private float _cathTime = 5f;
    [SerializeField] private GameObject _float;

    /// <summary>
    /// Seconds since the cast; goes back to zero when the catch completes.
    /// </summary>
    private float _cathcTimer;
    private float _minDistance;

    private Vector3 _startPos;
    private Vector3 _startAngle;

    private Vector3 _startFloatPos;
    private Vector3 _startFloatAngle;

    private bool _isThrowed;

    private Transform _parent;

    public Image Multiple { get; set; }
    public GameObject GameObject => gameObject;

    private void Update()
    {
        if (_isThrowed)
        {
            if (_cathcTimer < _cathTime)
            {
                _cathcTimer += Time.deltaTime;
            }
            else
            {
                _cathcTimer = 0;
                // Init runs before the Bag lookup, so transform.parent.parent.parent is resolved
                // from the restored parent rather than wherever the rod was.
                Init(_parent);
                transform.parent.parent.parent.GetComponent<Bag>().AddItem(ItemType.Salmon);
                _isThrowed = false;

            }
        }
    }

    private void Awake()
    {
        _startPos = transform.localPosition;
        _startAngle = transform.localEulerAngles;
        _startFloatPos = _float.transform.localPosition;
        _startFloatAngle = _float.transform.localEulerAngles;
    }

    public void Action()
    {
    }

    public void ActionDown()
    {
        // Only one cast at a time; presses are ignored until the catch timer brings the float
        // back.
        if (!_isThrowed)
        {
            // Detached so the float flies in world space, independent of the rod's movement.
            _float.transform.parent = null;

            // Lifted and levelled before launch, so its forward is horizontal and the velocity
            // goes flat where the rod faces.
            _float.transform.position += new Vector3(0, 0.3f, 0f);
            _float.transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);

            // Non-kinematic and solid lets the float fall and collide; Init reverses both.
            _float.GetComponent<Rigidbody>().isKinematic = false;
            _float.GetComponent<Rigidbody>().velocity = _float.transform.forward * _force;

            _float.GetComponent<Collider>().isTrigger = false;
            _isThrowed = true;
        }
    }

    public void ActionUp()
    {
    }

    public bool IsAble()
    {
        return true;
    }

    /// <summary>
    /// Doubles as the reset after a catch, restoring the poses captured in Awake.
    /// </summary>
    public void Init(Transform parent)
    {
        _parent = parent;
        transform.parent = parent;
        transform.localPosition = _startPos;
        transform.localEulerAngles = _startAngle;

        _float.transform.parent = transform;
        _float.transform.localPosition = _startFloatPos;
        _float.transform.localEulerAngles = _startFloatAngle;

        gameObject.SetActive(true);

        _isThrowed = false;

        _float.GetComponent<Rigidbody>().isKinematic = true;
        _float.GetComponent<Rigidbody>().velocity = Vector3.zero;

        _float.GetComponent<Collider>().isTrigger = true;
    }
}
