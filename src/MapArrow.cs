/*
 * Turns a UI arrow: rotate sets the world rotation of the RectTransform on this object, fetched
 * lazily by ArrowRect.
 */
using UnityEngine;

[AddComponentMenu("MiniMap/Map arrow")]
public class MapArrow : MonoBehaviour
{

    //-------------------------------------------------------- * Ui Object * --------------------------------------------------------//
    // Local Components
    private RectTransform _arrowRect;

    // Accessors (get functions)
    public RectTransform ArrowRect
    {
        get
        {
            // Until a RectTransform is found, each access repeats the lookup and logs the error
            // again.
            if (!_arrowRect)
            {
                _arrowRect = GetComponent<RectTransform>();
                if (!_arrowRect)
                {
                    Debug.LogError("RectTransform not found. MapArrow script must by attached to an Image.");
                }
            }

            return _arrowRect;
        }
    }

    public void rotate(Quaternion quat)
    {
        ArrowRect.rotation = quat;
    }
}
