/*
 * Base MonoBehaviour with guarded two-stage setup and a show/hide state. Uninit clears the late
 * flag, so LateInit can run again after Uninit while OnInit never reruns. Activate calls
 * SecureInit before OnActivate, so an OnActivate override can rely on both setups having run.
 * Deactivate only sets Deactivating and calls OnDeactivate.
 */
using UnityEngine;

// 初期化(Init/SecureInit)と表示状態(Activate/Deactivate)を持つ MonoBehaviour.
// OnInit は Init で一度だけ, LateInit は SecureInit で一度だけ, UnLateInit は Uninit で呼ばれる.
public class MonoBhvEx : MonoBehaviour
{
	public enum MachineState
	{
		Activating,
		Activated,
		Deactivating,
		Deactivated,
	}

	protected MachineState mMachineState = MachineState.Deactivated;
	protected bool m_isDecide = false;

	bool mIsInit = false;
	bool mIsLateInit = false;

	protected virtual void OnInit()
	{
	}

	protected virtual void LateInit()
	{
	}

	protected virtual void UnLateInit()
	{
	}

	protected virtual void OnActivate(bool immediate = false)
	{
	}

	protected virtual void OnDeactivate(bool immediate = false)
	{
	}

	public void Init()
	{
		if (mIsInit)
		{
			return;
		}
		mIsInit = true;
		OnInit();
	}

	public void SecureInit()
	{
		Init();
		if (mIsLateInit)
		{
			return;
		}
		mIsLateInit = true;
		LateInit();
	}

	public void Uninit()
	{
		// Calling Uninit before any SecureInit does nothing.
		if (!mIsLateInit)
		{
			return;
		}
		mIsLateInit = false;
		UnLateInit();
	}

	public void Activate(bool immediate = false)
	{
		SecureInit();
		mMachineState = MachineState.Activating;
		OnActivate(immediate);
	}

	public void Deactivate(bool immediate = false)
	{
		mMachineState = MachineState.Deactivating;
		OnDeactivate(immediate);
	}

	protected void ASSERT(bool b, string s)
	{
		if (!b)
		{
			Debug.LogError(s);
		}
	}
}
