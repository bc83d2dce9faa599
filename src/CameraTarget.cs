using UnityEngine;

[ExecuteInEditMode] // 에디터 상에서도 실행
public class CameraTarget : MonoBehaviour
{
	public Transform m_TargetOffset;

	/// <summary>
	/// LateUpdate aims the camera after this frame's Update movement of the target.
	/// </summary>
	void LateUpdate()
	{
		transform.LookAt(m_TargetOffset);
	}
}
