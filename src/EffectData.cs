/*
 * Serializable record pairing an effect prefab with a time in seconds, a transform offset, sorting
 * settings and inspector foldout flags.
 */
using UnityEngine;

[System.Serializable]
public class EffectData
{
	public float m_fTimeSec;
	public GameObject m_goEffect;
	public bool m_bFoldoutOpen = true;
	public bool m_bTransformFoldout = true;
	public Vector3 m_goPos = Vector3.zero;
	public Vector3 m_goRotation = Vector3.zero;
	public Vector3 m_goScale = Vector3.one;
	public int m_SortingLayerID;
	public int m_SortingOrder;
	public bool m_bSortingFoldout = true;
}
