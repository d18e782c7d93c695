/*
 * Moves one cleaner through a cycle that starts in WaitingWater. SetWater begins Cleaning and
 * shows the indicator and the water. Update counts _cleaningTime seconds, then hides the indicator
 * and moves to WaitingHollowing. GetWater hides the water and returns to WaitingWater. Each Set or
 * Get call returns false without changing anything when the state does not allow it.
 */
using UnityEngine;

public class WaterCleaner : MonoBehaviour
{
    public enum WCState
    {
        WaitingWater,
        Cleaning,
        WaitingHollowing
    }
    WCState _state;
    [SerializeField] GameObject _indicator;
    [SerializeField] GameObject _water;
    float _timer=0f;
    [SerializeField] float _cleaningTime = 20f;
    // Update is called once per frame
    void Update()
    {
        if (_state == WCState.Cleaning)
        {
            // The timer only grows while Cleaning. It is reset on completion so each cycle lasts a
            // full _cleaningTime.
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
    public bool CanSetWater()
    {
        switch(_state)
        {
            case WCState.WaitingWater:
                return true;
            default:
                return false;
        }
    }
    /// <summary>
    /// The water object stays active through WaitingHollowing until GetWater hides it.
    /// </summary>
    public bool SetWater()
    {
        if(CanSetWater())
        {
            _state= WCState.Cleaning;
            _indicator.SetActive(true);
            _water.SetActive(true);
            return true;
        }
        return false;
    }
    public bool CanGetWater()
    {
        switch (_state)
        {
            case WCState.WaitingHollowing:
                return true;
            default:
                return false;
        }
    }
    public bool GetWater()
    {
        if (CanGetWater())
        {
            _state = WCState.WaitingWater;
            _water.SetActive(false);
            return true;
        }
        return false;
    }
}
