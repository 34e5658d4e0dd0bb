/*
 * Unlocks twelve listed items one at a time as the player keeps returning. The last-opened time
 * and the next bonus index are kept in PlayerPrefs. Start builds the item list, stores the time on
 * a first run, checks whether enough hours have passed for the next locked item, then unlocks
 * every item below the stored index. The arrays hoursSlots, itemsName and itemsTextures are
 * indexed in parallel with the item list, and DBitemsCount must not exceed its twelve entries.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DailyBonusZalvoVo : MonoBehaviour 
{
	static DailyBonusZalvoVo instance;
	
	const string GAME_LAST_OPENED = "GameLastOpened";
	const string Daily_Bonus_Index="DailyBonusIndex";
	
	public int[] hoursSlots;
	public string[] itemsName;
	public Texture2D[] itemsTextures;
	
	public int DBitemsCount;
	List<BaseItem> dailyBonusItems;
	
	void Start () {
		dailyBonusItems = new List<BaseItem>();
		GameManager gameManager = Singleton<GameManager>.Instance;
		AddDailyBonusItems(new BaseItem[] {
			gameManager.sprayDictionary["1"], gameManager.sprayDictionary["2"],
			gameManager.kitchenSpongeDictionary["1"], gameManager.kitchenSpongeDictionary["2"],
			gameManager.kitchenMopDictionary["1"], gameManager.kitchenMopDictionary["2"],
			gameManager.soapDictionary["1"], gameManager.soapDictionary["2"],
			gameManager.spongeDictionary2["1"], gameManager.spongeDictionary2["2"],
			gameManager.towelDictionary["1"], gameManager.towelDictionary["2"] });
		// The order matters: IsBonusReady reads the list built above and writes the index that
		// UnlockDailyBonusItems then applies.
		InitializeDailyGameBonus();
		IsBonusReady();
		UnlockDailyBonusItems();
	}
	
	
	public static DailyBonusZalvoVo Instance
    {
		get
        {
			// When no instance was assigned, it falls back to a scene search.
			if(instance==null)
            {
				instance=GameObject.FindObjectOfType<DailyBonusZalvoVo>();
			}
			return instance;
		}
		set
        {
			instance=value;
		}
	}
	
	void InitializeDailyGameBonus() {
		DateTime now=DateTime.Now;
		// With no stored time the default is now's own string. On a first run the strings match
		// and SaveCurrentTime stores the time and index 0. Once a time from an earlier second is
		// stored, they differ and nothing is saved.
		DateTime lastOpenedDate = Convert.ToDateTime(PlayerPrefs.GetString(GAME_LAST_OPENED, now.ToString()));
		
		if(lastOpenedDate.ToString().CompareTo(now.ToString()) == 0)
        {
			SaveCurrentTime();
		}
	}
	
	void SaveCurrentTime()
    {
		PlayerPrefs.SetString(GAME_LAST_OPENED, DateTime.Now.ToString());//SetLastPlayedTime
		PlayerPrefs.SetInt(Daily_Bonus_Index,0);//SetDailyBonusFlag
		PlayerPrefs.Save();
		ScheduleDailyBonusNotification("Congratulations", "You have just unlocked "+itemsName[0]+". Play "+Constants.GAME_NAME+" daily to unlock more items", hoursSlots[0]);
	}
	
	public void IsBonusReady()
    {
		DateTime now=DateTime.Now;
		DateTime lastOpenedDate = Convert.ToDateTime(PlayerPrefs.GetString(GAME_LAST_OPENED, now.ToString()));
		TimeSpan timeSinceLastOpened = now.Subtract(lastOpenedDate);
		
		int bonusIndex=PlayerPrefs.GetInt(Daily_Bonus_Index,0);
		
		int i=0;
		// The index becomes the first item still locked, or DBitemsCount when none is. It
		// overwrites the stored index.
		for(i=0;i<DBitemsCount;i++)//find first locked index
        {
			if(dailyBonusItems[i].isLocked==true)
            {
				break;
			}
		}
		
		bonusIndex=i;
		print(bonusIndex);
		
		PlayerPrefs.SetInt(Daily_Bonus_Index,bonusIndex);//SetDailyBonusFlag
		PlayerPrefs.Save();
		// For example, with index 2 and hoursSlots[2] = 24, the item unlocks only if at least 24
		// hours have passed since the stored time. Then the time resets to now, the popup shows 2
		// s later and the index becomes 3.
		if(bonusIndex < DBitemsCount  && timeSinceLastOpened.TotalHours >= hoursSlots[bonusIndex])
        {
			//time has crossed register next unlocing item with time
			PlayerPrefs.SetString(GAME_LAST_OPENED, now.ToString());//SetLastPlayedTime
			
			Singleton<InAppPurchases>.Instance.itemToUnlockTexture=itemsTextures[bonusIndex];
			Singleton<InAppPurchases>.Instance.itemToUnlockText=itemsName[bonusIndex];
			Invoke("PushCongratsPopup",2);
			ScheduleDailyBonusNotification("Congratulations", "You have just unlocked "+itemsName[bonusIndex]+" Play "+Constants.GAME_NAME+" daily to unlock more items", hoursSlots[bonusIndex]);
			
			bonusIndex++;
			PlayerPrefs.SetInt(Daily_Bonus_Index,bonusIndex);//SetDailyBonusFlag for next item to unlock
		}
	}
	
	void PushCongratsPopup()
    {
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.Congratulations);
	}
	
	void UnlockDailyBonusItems() {
		// Items below the stored index are unlocked. An index above DBitemsCount unlocks nothing.
		int unlockedCount=PlayerPrefs.GetInt(Daily_Bonus_Index);
		
		if(unlockedCount <= DBitemsCount) {
			for(int i=0; i<unlockedCount; i++) 
            {
				dailyBonusItems[i].isLocked = false;
			}
		}
	}
	
	void AddDailyBonusItem(BaseItem item)
    {
		dailyBonusItems.Add(item);
	}
	
	void AddDailyBonusItems(BaseItem[] items)
    {
		foreach(BaseItem item in items)
        {
			AddDailyBonusItem(item);
		}
	}
	
	void ScheduleDailyBonusNotification(string title, string notificationMessage, int nextScheduleHours) {
		// The hour count becomes the delay in seconds, and every call passes the same notification
		// id 2221.
		System.TimeSpan time=new System.TimeSpan(nextScheduleHours,0,0);//after nextScheduleHours the notification shoul occure
		UnityLocalNotification.SendNotification(2221, (long)(time.TotalSeconds), title, notificationMessage, new Color32(0xff, 0xff, 0xff, 255), true, true, true, string.Empty, UnityLocalNotification.NotificationExecuteMode.Inexact);
	}
}
