/*
 * Base component for services run through a single Execute call.
 */
using UnityEngine;

public abstract class Service : MonoBehaviour
{
    public abstract void Execute();
}
