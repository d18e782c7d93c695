/*
 * While the player stays in this trigger, the shark from SharkMovement.Instance is steered to the
 * player and tries to bite on each physics step. Leaving sends it to a random point.
 */
using UnityEngine;

public class WaterColliderControl : MonoBehaviour
{
    private SharkMovement _shark;

    private void Start()
    {
        // Read in Start so the shark's Awake has set Instance if both load with the scene.
        _shark = SharkMovement.Instance;
    }

    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            _shark.FollowPlayer(other.gameObject);
            _shark.AttackPlayer(other.gameObject);
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            _shark.RandomPointGenerator();
        }
    }
}
