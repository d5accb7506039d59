using Dorbetor;
using System;
using UnityEngine;

namespace Dcs
{
	/// <summary>
	/// DCS適用済み実機でのローカル プッシュ通知
	/// </summary>
	public static class DcsLocalNotification
	{
		/// <summary>
		/// 引数で渡されたIDを持つアラームが起動中かを調べる
		/// </summary>
		public static bool HasMessage(string message, int id = 0)
		{
#if UNITY_ANDROID
			AndroidJavaClass actClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject curActivity = actClass.GetStatic<AndroidJavaObject>("currentActivity");
			AndroidJavaObject rfc = new AndroidJavaObject("com.dorbetor.locnotify.LocalNotification");
			return rfc.CallStatic<bool>("IsAlarmRunning", curActivity, id);
#else
			return false;
#endif
		}

		/// <summary>
		/// プッシュ通知をセットする
		/// </summary>
		/// <param name="id">通知パネルのタグ名になる 同一IDで呼ぶと再表示では無く、メッセージの差し換えになる</param>
		/// <param name="delay">遅延時間[ms]</param>
		/// <param name="title">メッセージのタイトル</param>
		/// <param name="message">メッセージ</param>
		/// <param name="msgCounter">同一通知パネルにカウンターを表示したい場合に指定する。0以下で未指定</param>
		/// <param name="alarmId">アラームのID。通常は指定なしでOK</param>
		public static void SetMessage( int id, int delay, string title, string message, int msgCounter = -1, int alarmId = -999 )
		{
#if UNITY_ANDROID
			DateTime fireTime = DateTime.Now.AddMilliseconds( delay );
			if( alarmId == -999 )
			{
				alarmId = id;
			}

			AndroidJavaClass actClass = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
			AndroidJavaObject curActivity = actClass.GetStatic<AndroidJavaObject>( "currentActivity" );
			String packageName = (String)curActivity.Call<String>( "getPackageName" );

			int bgColor = -1;

			String activityName = null;
			AndroidJavaObject packageManager = curActivity.Call<AndroidJavaObject>( "getPackageManager" );
			AndroidJavaObject launchIntent = packageManager.Call<AndroidJavaObject>( "getLaunchIntentForPackage", packageName );
			AndroidJavaObject component = launchIntent.Call<AndroidJavaObject>( "getComponent" );
			activityName = (String)component.Call<String>( "getClassName" );

			AndroidJavaObject rfc = new AndroidJavaObject( "com.dorbetor.locnotify.LocalNotification" );
			int smallIcon = rfc.CallStatic<int>( "GetIntFromMeta", curActivity, "com.dorbetor.sgn.dev.plugin.pnote.small_icon" );

			float wkSec = ( delay / 1000f ) % 60f;
			int wkMin = ( delay / 60000 ) % 60;
			string wkLabel = string.Format( "{0}min {1:0.00}sec", wkMin, wkSec );
			Debug.Log( "notification; nowTime(" + DateTime.Now + "), delay(" + delay + " / " + wkLabel + "), fireTime(" + fireTime + ")" );

			AndroidJavaObject notifySetup = new AndroidJavaObject( "com.dorbetor.locnotify.NotifySetup" );
			notifySetup.Call<AndroidJavaObject>( "setId", id )
				.Call<AndroidJavaObject>( "setContent", message )
				.Call<AndroidJavaObject>( "setUri", packageName + "/" + activityName )
				.Call<AndroidJavaObject>( "setDelay", delay )
				.Call<AndroidJavaObject>( "setSmallIconResId", smallIcon )
				.Call<AndroidJavaObject>( "setSmallIconBgColor", bgColor )
				.Call<AndroidJavaObject>( "setBigViewCount", msgCounter )
				.Call<AndroidJavaObject>( "setAlarmId", alarmId );
			rfc.CallStatic( "Set", curActivity, notifySetup );
#endif
		}

		/// <summary>
		/// 通知を全てクリアする
		/// </summary>
		public static void ClearSetting()
		{
#if UNITY_ANDROID
			AndroidJavaClass actClass = new AndroidJavaClass( "com.unity3d.player.UnityPlayer" );
			AndroidJavaObject curActivity = actClass.GetStatic<AndroidJavaObject>( "currentActivity" );
			AndroidJavaObject rfc = new AndroidJavaObject( "com.dorbetor.locnotify.LocalNotification" );

			// 千年時計の通知を直で指定して削除する。
			int deleteNotificationId = 600;
			rfc.CallStatic( "RemvoeNotification", curActivity, CommonLocalNotification.StpNotyId );
			rfc.CallStatic( "RemvoeNotification", curActivity, CommonLocalNotification.MagFactoryNotyId );
			rfc.CallStatic( "RemvoeNotification", curActivity, CommonLocalNotification.ChemistFactoryNotyId );
			rfc.CallStatic( "RemvoeNotification", curActivity, deleteNotificationId );
			rfc.CallStatic( "StopAlarm", curActivity, deleteNotificationId );
			rfc.CallStatic( "StopAlarm", curActivity, deleteNotificationId + 1 );
			rfc.CallStatic( "StopAlarm", curActivity, deleteNotificationId + 2 );
			rfc.CallStatic( "StopAlarm", curActivity, deleteNotificationId + 3 );

#endif
		}
	}
}
