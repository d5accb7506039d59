using Dorbetor;
using UnityEngine;

/// <summary>
/// Mono Behaviour for Event Tweener
/// </summary>
public class TweenerEvent : MonoBehaviour
{
	void Awake()
	{
	}

	public void SetActiveFalse()
	{
		gameObject.SetActive (false);
	}
}
