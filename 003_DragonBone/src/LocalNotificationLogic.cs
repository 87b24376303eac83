/*
 * Schedules local reminders through an Android Java alarm receiver when the app pauses or quits,
 * and cancels all of them on wake and on resume. Reminders are set only in the menu or level
 * state: one for when energy would be full again, if it is not full already, plus two daily
 * repeating ones at 12 and 18 o'clock.
 */
using UnityEngine;
using System;

public class LocalNotificationLogic : MonoBehaviour {

	public static void NotificationMessage(string title, string message, int hour, bool isRepeatDay, int requestCode)
	{
		var year = DateTime.Now.Year;
		var month = DateTime.Now.Month;
		var date = DateTime.Now.Day;
		
		// Today's date at the given hour, with minute and second at zero; an hour outside 0 to 23
		// makes the DateTime constructor throw.
		DateTime startDate = new DateTime(year, month, date, hour, 0, 0);
		
		NotificationMessage(title, message, startDate, isRepeatDay, requestCode);
	}
	public static void NotificationMessage(string title, string message, DateTime newDate, bool isRepeatDay, int requestCode)
	{
		AndroidJavaObject AlarmReceiverClass = new AndroidJavaObject("com.dorleza.infinitytower.notification.AlarmReceiver");
		// Only the hour and minute of the date reach the Java side, and the title is passed twice.
		AlarmReceiverClass.CallStatic("startAlarm", title, title, message, newDate.Hour, newDate.Minute, isRepeatDay, requestCode);
	}

	void Awake()
	{
		CleanNotification();
	}
	void OnApplicationPause(bool paused)
	{
		if(paused)
		{
			SetNotification();
		}
		else
		{
			CleanNotification();
		}
	}

	void OnApplicationQuit()
	{
		Debug.Log("OnApplicationQuit local notification~~~~");
		SetNotification();
	}

	void SetNotification()
	{
		if(Singleton<GameStateMG>.Ins.getCurrentGameState() != GameState.MENU_STATE && Singleton<GameStateMG>.Ins.getCurrentGameState() != GameState.LEVEL_STATE)
		{
			return;
		}

		// Missing energy times recovery seconds per point. For example, a cap of 50, current
		// energy 44 and 360 s per point give 6 * 360 = 2160 s from now. At or above the cap the
		// result is zero or less, so no reminder is set.
		int totalEnergyPoints =Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("DefaultEnergy").Value - Singleton<GlobalMG>.Ins.m_PlayDataController.GetCurrencyNum(ResourceType.ENERGY);
		int recoverTime = totalEnergyPoints * Singleton<ConfigMG>.Ins.m_Setting1Table.GetConfigByKey("EnergyRecover").Value;
		if(recoverTime > 0)
		{
			NotificationMessage(Localization.Localize("prefabs_102_01"), Localization.Localize("PN_RechargeEnergy"), DateTime.Now.AddSeconds(recoverTime), false, 0);
		}
		NotificationMessage(Localization.Localize("prefabs_102_01"), Localization.Localize("PN_FreeEnergyNoon"), 12, true, 1);
		NotificationMessage(Localization.Localize("prefabs_102_01"), Localization.Localize("PN_FreeEnergyDush"), 18, true, 2);
	}

	void CleanNotification()
	{
		AndroidJavaObject AlarmReceiverClass = new AndroidJavaObject("com.dorleza.infinitytower.notification.AlarmReceiver");
		AlarmReceiverClass.CallStatic("cancelAllAlarm");
	}

}
