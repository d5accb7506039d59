/*
 * Gives access to a Noah banner helper and a LINE manager component, each created on first request
 * and reused afterwards. initPurchase runs its body only once per instance, guarded by a flag.
 */
using UnityEngine;

/// <summary>
/// アプリモジュール(LINE、Noahバナー、課金)の窓口.
/// </summary>
public class AppModuleScript : MonoSingleton<AppModuleScript>
{
	private NoahBannerUtility m_noahBanner = null;
	private LineManagerApp m_lineManager = null;
	private bool m_isInitPurchase = false;

	public NoahBannerUtility getNoahBannerUtility()
	{
		if (m_noahBanner == null)
		{
			m_noahBanner = new NoahBannerUtility();
		}
		return m_noahBanner;
	}

	public LineManagerApp getLineManager()
	{
		if (m_lineManager == null)
		{
			m_lineManager = gameObject.AddComponent<LineManagerApp>();
		}
		return m_lineManager;
	}

	// 課金の初期化(購入はCpPurchaseからストアへ).
	public void initPurchase()
	{
		if (m_isInitPurchase)
		{
			return;
		}
		m_isInitPurchase = true;
		Dorbetor.Log.d("AppModuleScript initPurchase");
	}
}
