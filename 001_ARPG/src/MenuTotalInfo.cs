/*
 * Each time the object is enabled, copies the user's totalInfoUrl into the UILabel on the child
 * named Url.
 */
using UnityEngine;

// お知らせ(Web)の画面. 開いたら UserStatus.totalInfoUrl のページを出す.
public class MenuTotalInfo : MonoBehaviour
{
	private void OnEnable()
	{
		ArpgExtensions.BrutalFind(base.transform, "Url", true).GetComponent<UILabel>().text = Singleton<UserStatus>.GetInstance().totalInfoUrl;
	}
}
