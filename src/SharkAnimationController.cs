/*
 * Drives a shark's Animator through two bool parameters, attack and die; Swim clears both.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class SharkAnimationController : MonoBehaviour
{
    private const string ANIMATION_ATTACK = "attack";
    private const string ANIMATION_DIE = "die";

    private Animator _animator;

    private void Awake()
    {
        // RequireComponent guarantees the Animator exists for this lookup.
        _animator = GetComponent<Animator>();
    }

    public void Attack()
    {
        _animator.SetBool(ANIMATION_ATTACK, true);
    }

    public void Die()
    {
        _animator.SetBool(ANIMATION_DIE, true);
    }

    public void Swim()
    {
        _animator.SetBool(ANIMATION_DIE, false);
        _animator.SetBool(ANIMATION_ATTACK, false);
    }
}
