// Stand-in for the Unibill billing plugin: it reads the inventory resource and answers every
// purchase unpaid, as there is no store here to pay. Only a test's own call makes it complete
// purchases; those are counted and delivered again on a restore.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

public enum UnibillState
{
	SUCCESS
}

public class PurchasableItem
{
	public string Id { get; set; }
	public string name { get; set; }
}

public static class Unibiller
{
	static bool purchasesComplete;
	static readonly List<PurchasableItem> purchases = new List<PurchasableItem>();

	public static event Action<UnibillState> onBillerReady;
	public static event Action<bool> onTransactionsRestored;
#pragma warning disable CS0067 // nobody here can cancel a purchase
	public static event Action<PurchasableItem> onPurchaseCancelled;
#pragma warning restore CS0067
	public static event Action<PurchasableItem> onPurchaseFailed;
	public static event Action<PurchasableItem> onPurchaseComplete;

	public static PurchasableItem[] AllPurchasableItems { get; private set; }

	/// <summary>
	/// For a test's own call only: completed purchases in place of unpaid ones, from a clean slate.
	/// </summary>
	public static void CompletePurchasesInTest(bool complete)
	{
		purchasesComplete = complete;
		purchases.Clear();
	}

	public static void Initialise()
	{
		TextAsset inventory = (TextAsset)Resources.Load("unibillInventory");
		AllPurchasableItems = JsonSerializer.Deserialize<PurchasableItem[]>(inventory.text);
		onBillerReady?.Invoke(UnibillState.SUCCESS);
	}

	public static void initiatePurchase(PurchasableItem item)
	{
		if (!purchasesComplete)
		{
			onPurchaseFailed?.Invoke(item);
			return;
		}
		purchases.Add(item);
		onPurchaseComplete?.Invoke(item);
	}

	public static int GetPurchaseCount(PurchasableItem item)
	{
		return purchases.Count(p => p.Id == item.Id);
	}

	public static void restoreTransactions()
	{
		foreach (PurchasableItem item in purchases.ToArray())
		{
			onPurchaseComplete?.Invoke(item);
		}
		onTransactionsRestored?.Invoke(true);
	}
}
