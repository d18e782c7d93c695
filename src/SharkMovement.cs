/*
 * Moves a shark at its own height toward a hidden end point, turning gradually, and picks a new
 * random point when it arrives. Other code steers it by moving the end point onto the player and
 * calling AttackPlayer. Attack mode makes the shark stop at its reach instead of wandering on.
 * Instance holds the last shark to run Awake.
 */
using UnityEngine;

public class SharkMovement : MonoBehaviour
{
    public static SharkMovement Instance;
    
    public const float UsableError = 0.5f;
    public const float AttackRangeError = 0.1f;

    private GameObject _player;
    private Transform _endPoint;
    private float _step;
    private Vector3 _targetDir;
    private Vector3 _newDir;
    private SharkAnimationController _animationShark;
    private bool _isAttack;
    private float _sharkLenght;

    [SerializeField] private float _damage = 15;
    [SerializeField] private float _speed = 5f;

    private void Awake()
    {
        Instance = this;
        _endPoint = new GameObject("ep").transform;
        // Reach from the shark's centre: half the capsule height plus 0.5, e.g. height 4 gives
        // 2.5.
        _sharkLenght = UsableError + GetComponent<CapsuleCollider>().height / 2;
        _animationShark = GetComponent<SharkAnimationController>();
    }

    private void Start()
    {
        RandomPointGenerator();
    }

    private void Update()
    {
        MoveToTarget();
    }

    public void RandomPointGenerator()
    {
        _isAttack = false;
        // Random point in a 40 by 40 square around the world origin, at the shark's height.
        _endPoint.position = new Vector3(Random.Range(-20f, 20f), transform.position.y, Random.Range(-20f, 20f));
    }

    private void MoveToTarget()
    {
        _step = _speed * Time.deltaTime;
        _targetDir = _endPoint.position - transform.position;
        // The turn limit per frame in radians equals the move step, so faster sharks also turn
        // faster.
        _newDir = Vector3.RotateTowards(transform.forward, _targetDir, _step, 0.0f);
        transform.rotation = Quaternion.LookRotation(_newDir);

        // Within reach while attacking, the shark holds position but keeps facing the target.
        if (_isAttack && Vector3.Distance(transform.position, _endPoint.position) <= _sharkLenght)
        {
            return;
        }

        transform.position = Vector3.MoveTowards(transform.position, _endPoint.position, _step);

        // _targetDir is measured before moving, so it is zero only when the shark sat on the point
        // at frame start; a new point comes one frame after arrival.
        if (!_isAttack && _targetDir == Vector3.zero)
        {
            RandomPointGenerator();
        }
    }

    public void FollowPlayer(GameObject player)
    {
        _endPoint.position = new Vector3(player.transform.position.x, transform.position.y,
            player.transform.position.z);
    }

    public void AttackPlayer(GameObject player)
    {
        _isAttack = true;

        // Measured on the water plane, as the shark follows the player at its own height.
        var distance = Vector3.Distance(transform.position, new Vector3(player.transform.position.x,
            transform.position.y, player.transform.position.z));

        // Damage is applied on every call in range, not once per bite.
        if (distance <= _sharkLenght + AttackRangeError)
        {
            _animationShark.Attack();
            player.GetComponent<Unit>().Damage(UnitPointsModule.PointType.HP, _damage);
        }
        else
        {
            _animationShark.Swim();
        }
    }
}
