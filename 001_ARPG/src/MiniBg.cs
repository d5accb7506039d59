using UnityEngine;

/// <summary>
/// 背景の星処理
/// </summary>
public class MiniBg : MonoBehaviour
{
}
