using System.Collections.Generic;

/// <summary>
/// Builds the item dictionaries, keyed as the buttons are named: "0", "1", "2". Each item's id and
/// itemName pair is its own, so no two items share a lock key. In every tool dictionary "0" is
/// free and "1" and "2" start locked.
/// </summary>
public static class DataProvider
{
	public static Dictionary<string, BaseItem> GetSelectionDictionary()
	{
		Dictionary<string, BaseItem> dictionary = new Dictionary<string, BaseItem>();
		dictionary.Add("0", new BaseItem("0", "Kitchen Cleanup", BaseItem.CurrencyType.Default, 0, true));
		dictionary.Add("1", new BaseItem("1", "Dish Washing", BaseItem.CurrencyType.Default, 0, false));
		return dictionary;
	}

	public static Dictionary<string, BaseItem> GetSprayDictionary()
	{
		return GetToolDictionary("Blue Spray", "Green Spray", "Pink Spray");
	}

	public static Dictionary<string, BaseItem> GetKitchenSpongeDictionary1()
	{
		return GetToolDictionary("Yellow Sponge", "Green Sponge", "Blue Sponge");
	}

	public static Dictionary<string, BaseItem> GetKitchenMopDictionary()
	{
		return GetToolDictionary("Red Mop", "Blue Mop", "Green Mop");
	}

	public static Dictionary<string, BaseItem> GetSoapDictionary()
	{
		return GetToolDictionary("Lemon Soap", "Mint Soap", "Rose Soap");
	}

	public static Dictionary<string, BaseItem> GetSpongeDictionary2()
	{
		return GetToolDictionary("Round Sponge", "Square Sponge", "Star Sponge");
	}

	public static Dictionary<string, BaseItem> GetTowelDictionary()
	{
		return GetToolDictionary("Striped Towel", "Dotted Towel", "Checked Towel");
	}

	private static Dictionary<string, BaseItem> GetToolDictionary(params string[] itemNames)
	{
		Dictionary<string, BaseItem> dictionary = new Dictionary<string, BaseItem>();
		for (int i = 0; i < itemNames.Length; i++)
		{
			dictionary.Add(i.ToString(), new BaseItem(i.ToString(), itemNames[i], BaseItem.CurrencyType.Default, 0, i > 0));
		}
		return dictionary;
	}
}
