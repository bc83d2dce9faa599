using UnityEngine;

[ExecuteInEditMode] // 에디터 상에서도 실행
public class CameraTarget : MonoBehaviour
{
	public Transform m_TargetOffset;
	/// <summary>
	/// The look points on foot and in flight, which HeroController's messages switch between.
	/// </summary>
	public Transform m_FootTarget;
	public Transform m_FlyTarget;

	/// <summary>
	/// LateUpdate aims the camera after this frame's Update movement of the target.
	/// </summary>
	void LateUpdate()
	{
		transform.LookAt(m_TargetOffset);
	}

	void f_herostart()
	{
		m_TargetOffset = m_FootTarget;
	}

	void f_herofly()
	{
		m_TargetOffset = m_FlyTarget;
	}

	/// <summary>
	/// Sent on landing: back to the on-foot point.
	/// </summary>
	void SetTar2()
	{
		m_TargetOffset = m_FootTarget;
	}
}
