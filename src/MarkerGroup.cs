/*
 * Exposes the RectTransform of a marker group object through MarkerGroupRect, fetched on first
 * access and cached in the private field.
 */
using UnityEngine;

/// <summary>
/// Marker group.
/// </summary>
[AddComponentMenu("MiniMap/Marker Group")]
[RequireComponent(typeof(RectTransform))]
public class MarkerGroup : MonoBehaviour {

    //-------------------------------------------------------- * Ui Object * --------------------------------------------------------//
    // Local Components
    private RectTransform _rectTransform;

    // Accessors (get functions)
    public RectTransform MarkerGroupRect
    {
        get
        {
            // RequireComponent keeps a RectTransform on the object, so the lookup normally runs
            // once.
            if (!_rectTransform)
            {
                _rectTransform = GetComponent<RectTransform>();
            }

            return _rectTransform;
        }
    }

}
