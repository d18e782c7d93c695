/*
 * Spawns pooled resources in waves near the top edge and moves them along negative z each frame.
 * Each interval adds a random number of items. An item goes back to the pool once it is marked
 * inactive or has travelled _liveDistance from TopPoint. Creation and movement share _resList,
 * which holds every item this spawner still owns.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class Spawn : MonoBehaviour
{
    public static readonly Vector3 TopPoint = new Vector3(0, 0.3f, 50);
    public static readonly Vector3 BotPoint = new Vector3(0, 0.3f, -50);
    public static readonly Vector3 RightPoint = new Vector3(50, 0.3f, 0);
    public static readonly Vector3 LeftPoint = new Vector3(-50, 0.3f, 0);

    private ResourcesPool _resourcesPool;

    private List<Resource> _resList;

    [SerializeField] private float _speed;
    [SerializeField] private float _spawnTime = 1;
    private float _spawnTimer;
    [SerializeField] private int _maxCreateInstance = 5;
    [SerializeField] private float _liveDistance = 75f;

    private void Start()
    {
        // Starting full makes the first wave spawn on the first Update.
        _spawnTimer = _spawnTime;
        _resList = new List<Resource>();
        _resourcesPool = ResourcesPool.GetInstance();
    }

    private void Update()
    {
        if (_spawnTimer >= _spawnTime)
        {
            // The int overload excludes the maximum, so the default 5 gives 0 to 4 items per wave.
            CreateObject(Random.Range(0, _maxCreateInstance));
            _spawnTimer = 0;
        }
        else
        {
            _spawnTimer += Time.deltaTime;
        }

        ExecuteObjects();
    }

    private void CreateObject(int count)
    {
        for (int i = 0; i < count; i++)
        {
            GameObject resGo = _resourcesPool.Instantiate();
            resGo.transform.parent = transform;
            // Integer offset, x from -15 to 14; y and z come from TopPoint.
            resGo.transform.position = TopPoint + new Vector3(Random.Range(-15, 15), 0);

            var res = resGo.GetComponent<Resource>();
            res.Dir = new Vector3(0, 0, -1);
            res.Speed = _speed;
            res.StartPoint = TopPoint;
            res.IsActive = true;

            _resList.Add(res);
        }
    }

    private void DestroyObject(List<Resource> resList)
    {
        foreach (var res in resList)
        {
            _resList.Remove(res);
            _resourcesPool.Destroy(res.gameObject);
        }
    }

    private void ExecuteObjects()
    {
        // Collected separately because removing from _resList inside the foreach would throw.
        List<Resource> resListForDestroy = new List<Resource>();
        foreach (var res in _resList)
        {
            if (res.IsActive)
            {
                res.transform.position += res.Dir * Time.deltaTime * res.Speed;
                // Measured from TopPoint, not the offset spawn point; with 75 and no offset,
                // removal happens at z = -25.
                if (Vector3.Distance(res.transform.position, res.StartPoint) >= _liveDistance)
                {
                    resListForDestroy.Add(res);
                }
            }
            else
            {
                resListForDestroy.Add(res);
            }
        }

        if (resListForDestroy.Count > 0)
        {
            DestroyObject(resListForDestroy);
        }
    }
}
