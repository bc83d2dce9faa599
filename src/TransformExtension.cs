/*
 * Depth-first search for a named descendant: each level checks direct children by name before
 * recursing into each child in order.
 */
using UnityEngine;
 
public static class TransformExtension {
  public static Transform FindChildByRecursive(this Transform aParent, string aName)
  {
    Transform result = aParent.Find(aName);
    if (result != null)
      return result;
    foreach(Transform child in aParent)
    {
      result = child.FindChildByRecursive(aName);
      if (result != null)
        return result;
    }
    return null;
  }
}
