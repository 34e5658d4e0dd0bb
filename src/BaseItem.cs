/*
 * Describes a shop item by id, name, currency and price, and stores whether it is locked in
 * PlayerPrefs under the key id + "_" + itemName, where a missing key reads as locked.
 */
using UnityEngine;

public class BaseItem
{
	public string id;
	public string itemName;
	public CurrencyType currencyType;
	public float price;

	public enum CurrencyType
	{
		Default, XP, Coins, Gems
	}

	public BaseItem()
	{
		
	}

	public BaseItem(string id, string itemName, CurrencyType currencyType, float price, bool isLocked)
	{
		this.id = id;
		this.itemName = itemName;
		this.currencyType = currencyType;
		this.price = price;
		this.isLocked = isLocked;
	}
	
	public bool isLocked
	{
		get
		{
			return (PlayerPrefs.GetString (this.id + "_" + itemName, "True").CompareTo ("True") == 0);
		}
		
		set
		{
			bool currentlyLocked = (PlayerPrefs.GetString (this.id + "_" + itemName, "True").CompareTo ("True") == 0);
			// Passing true leaves an item stored as unlocked unchanged, so the constructor can
			// never relock it.
			if (value && currentlyLocked)
			{
				PlayerPrefs.SetString (this.id + "_" + itemName, "True");
			}
			else if (!value)
			{
				PlayerPrefs.SetString (this.id + "_" + itemName, "False");
			}
		}
	}
}
