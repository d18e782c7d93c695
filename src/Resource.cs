using UnityEngine;

/// <summary>
/// Holds movement data that other code sets on a pooled resource. Nothing here moves it.
/// </summary>
public class Resource : MonoBehaviour {
    [SerializeField]
    private int[] _resList;     //mask of resources it gives
    private Vector3 _dir;       //direction to move
    private float _speed;       //speed of moving
    private Vector3 _startPoint;//start point
    private bool _isActive;     //this resource is using

    public Vector3 Dir {
        get { return _dir; }
        set { _dir = value; }
    }

    public float Speed {
        get { return _speed; }
        set { _speed = value; }
    }

    public Vector3 StartPoint {
        get { return _startPoint; }
        set { _startPoint = value; }
    }

    /// <summary>
    /// This returns the serialized array itself, not a copy, so a caller that changes it changes
    /// this resource.
    /// </summary>
    public int[] ResList {
        get { return _resList; }
    }

    public bool IsActive {
        get { return _isActive; }
        set { _isActive = value; }
    }
}
