/*
 * Runs one station through a three-state cycle: food is set, a timer runs for _cleaningTime
 * seconds, and then the food is collected. Callers should check CanSetFood or CanGetFood, or use
 * the bool results of SetFood and GetFood. The indicator is shown only while cooking. The fish
 * object stays visible from SetFood until GetFood.
 */
using UnityEngine;

public class FoodCocker : MonoBehaviour
{
    public enum WCState
    {
        WaitingFood,
        Coocking,
        WaitingHollowing
    }
    /// <summary>
    /// Starts as WaitingFood, the default enum value.
    /// </summary>
    WCState _state;
    [SerializeField] GameObject _indicator;
    [SerializeField] GameObject _fish;
    float _timer = 0f;
    [SerializeField] float _cleaningTime = 20f;
    private void Update()
    {
        if (_state == WCState.Coocking)
        {
            // The state changes on the first frame after the timer reaches _cleaningTime, so with
            // 20 it ends slightly after 20 seconds. The reset lets the next cycle start from zero.
            if (_timer < _cleaningTime)
            {
                _timer += Time.deltaTime;
            }
            else
            {
                _timer = 0f;
                _indicator.SetActive(false);
                _state = WCState.WaitingHollowing;
            }
        }
    }
    public bool CanSetFood()
    {
        switch (_state)
        {
            case WCState.WaitingFood:
                return true;
            default:
                return false;
        }
    }
    /// <summary>
    /// Accepts food only in WaitingFood and returns false in any other state.
    /// </summary>
    public bool SetFood()
    {
        if (CanSetFood())
        {
            _state = WCState.Coocking;
            _indicator.SetActive(true);
            _fish.SetActive(true);
            return true;
        }
        return false;
    }
    public bool CanGetFood()
    {
        switch (_state)
        {
            case WCState.WaitingHollowing:
                return true;
            default:
                return false;
        }
    }
    public bool GetFood()
    {
        if (CanGetFood())
        {
            // Returns the station to WaitingFood so SetFood can be called again.
            _state = WCState.WaitingFood;
            _fish.SetActive(false);
            return true;
        }
        return false;
    }
}
