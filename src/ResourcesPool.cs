/*
 * Keeps a set of objects created up front and hands them out instead of creating and destroying
 * them at runtime. Awake fills the pool from every prefab and publishes the component through
 * GetInstance. Instantiate moves a random free object to the active list and enables it, and
 * Destroy reverses that.
 */
using UnityEngine;
using System.Collections.Generic;

public class ResourcesPool : MonoBehaviour{
    [SerializeField]
    private List<GameObject> _prefabList;       //pool prefabs
    [SerializeField]
    private int _count = 50;                    //count of each prefab in the pool

    /// <summary>
    /// Set in Awake, so GetInstance returns null until then, and if several pools wake, the last
    /// one wins.
    /// </summary>
    private static ResourcesPool _instance;     //access to class

    private List<GameObject> _pool;             //pool of all resources
    private List<GameObject> _activeElements;   //list of active elements
    private List<GameObject> _freeElements;     //list of free elements

    void Awake () {
        _instance = this;
        int size = _count * _prefabList.Count;
        _pool = new List<GameObject>(size);
        _activeElements = new List<GameObject>(size);
        _freeElements = new List<GameObject>(size);
        InitPool(_count);
    }

    private void InitPool(int count) {
        foreach (GameObject prefab in _prefabList) {
            for (int i = 0; i < count; i++) {
                var obj = Instantiate(prefab, transform);
                obj.transform.localPosition = Vector3.zero;
                obj.SetActive(false);
                _pool.Add(obj);
                _freeElements.Add(obj);
            }
        }
    }

    public GameObject Instantiate() {
        if (_freeElements.Count == 0) {
            // An empty free list grows by a tenth of the starting count of each prefab, at least
            // one; with _count 50 and two prefabs that adds ten objects.
            InitPool(Mathf.Max(1, _count / 10));
        }
        var rand = Random.Range(0, _freeElements.Count);
        var spawned = _freeElements[rand];
        // Integer Random.Range gives 0 to 89 degrees, added to whatever yaw the object already
        // had, since Destroy does not reset it.
        spawned.transform.localEulerAngles += new Vector3(0, Random.Range(0, 90), 0);                               //add random rotation
        _freeElements.RemoveAt(rand);
        _activeElements.Add(spawned);
        spawned.SetActive(true);
        return spawned;
    }

    /// <summary>
    /// Only objects currently handed out are taken back; anything else is ignored, so a second call
    /// for the same object does nothing.
    /// </summary>
    public void Destroy(GameObject obj) {
        if (_activeElements.Contains(obj)) {
            _activeElements.Remove(obj);
            _freeElements.Add(obj);
            obj.SetActive(false);
            obj.transform.parent = transform;
            obj.transform.localPosition = Vector3.zero;
        }
    }

    public static ResourcesPool GetInstance() {
        return _instance;
    }
}
