/*
 * Turns mouse movement inside a screen rectangle into virtual axis values. Each frame inside the
 * area, the mouse's change since the last frame becomes a value from -1 to 1 per axis. Outside the
 * area, or when the mouse stops, both axes are set to zero. ErrorPose marks that no previous
 * position is held, and _freezPose remembers where the mouse last stopped.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class SwipePanel : MonoBehaviour
{
    readonly Vector3 ErrorPose = new Vector3(-99999, -99999);

    [SerializeField] private Rect _pivot;
    [SerializeField] private string _horizontalAxisName = "Mouse X";
    [SerializeField] private string _verticalAxisName = "Mouse Y";
    [SerializeField] private float _minSense = 2f;
    [SerializeField] private float _maxSense = 50;

    private Vector3 _startPoint;
    private Vector3 _endPoint;

    private Vector3 _prevPose;
    private Vector3 _freezPose;

    private void Start()
    {
        _prevPose = ErrorPose;

        // _pivot holds screen fractions, and width/height are read as the far corner, not a size:
        // (0.5, 0, 1, 1) on 1920x1080 spans (960, 0) to (1920, 1080).
        _startPoint = new Vector3(Screen.width * _pivot.x, Screen.height * _pivot.y);
        _endPoint = new Vector3(Screen.width * _pivot.width, Screen.height * _pivot.height);

        _freezPose = ErrorPose;

        Debug.Log(_startPoint);
        Debug.Log(_endPoint);
    }

    private void Update()
    {
        if (CheckMousePosition())
        {
            if (_prevPose == ErrorPose)
            {
                // After a stop, tracking resumes only once the mouse leaves the stopped position;
                // that frame only records the position and outputs zero.
                _prevPose = Input.mousePosition.Equals(_freezPose) ? ErrorPose : Input.mousePosition;

                CrossPlatformInputManager.SetAxis(_horizontalAxisName, 0);
                CrossPlatformInputManager.SetAxis(_verticalAxisName, 0);
            }
            else
            {
                if (_prevPose.Equals(Input.mousePosition))
                {
                    // Standing still ends the stroke so the next movement starts from zero.
                    _freezPose = _prevPose;
                    _prevPose = ErrorPose;

                    CrossPlatformInputManager.SetAxis(_horizontalAxisName, 0);
                    CrossPlatformInputManager.SetAxis(_verticalAxisName, 0);
                }
                else
                {
                    Vector3 direction = Input.mousePosition - _prevPose;
                    Vector3 dirNorm = new Vector3(direction.x > 0 ? 1 : direction.x < 0 ? -1 : 0,
                        direction.y > 0 ? 1 : direction.y < 0 ? -1 : 0);
                    direction = new Vector3(Mathf.Abs(direction.x), Mathf.Abs(direction.y));

                    // Per axis, moves under _minSense become zero and moves over _maxSense are
                    // capped.
                    direction = new Vector3(direction.x > _maxSense ? _maxSense : direction.x <
                        _minSense ? 0 : direction.x, direction.y > _maxSense ? _maxSense : direction.y
                        < _minSense ? 0 : direction.y);

                    // Example with min 2 and max 50: dx -20 gives -0.4, dx 80 is capped to 1, dx 1
                    // gives 0.
                    direction = new Vector3(direction.x * dirNorm.x / _maxSense, direction.y *
                        dirNorm.y / _maxSense);

                    CrossPlatformInputManager.SetAxis(_horizontalAxisName, direction.x);
                    CrossPlatformInputManager.SetAxis(_verticalAxisName, direction.y);

                    _prevPose = Input.mousePosition;
                }
            }
        }
        else
        {
            _prevPose = ErrorPose;
            CrossPlatformInputManager.SetAxis(_horizontalAxisName, 0);
            CrossPlatformInputManager.SetAxis(_verticalAxisName, 0);
        }
    }

    private bool CheckMousePosition()
    {
        // Edges count as inside.
        if (Input.mousePosition.x < _startPoint.x ||
        Input.mousePosition.y < _startPoint.y ||
        Input.mousePosition.x > _endPoint.x ||
        Input.mousePosition.y > _endPoint.y)
        {
            return false;
        }

        return true;
    }
}
