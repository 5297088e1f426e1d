// Stand-in for the Soomla store (billing): it answers unpaid, so nothing is ever bought or restored here.
using System;

namespace Soomla
{
	public class StoreGood
	{
		public string ItemId;
	}

	public static class SoomlaCore
	{
		/// <summary>The store's catalogue: one good, remove ads.</summary>
		public static readonly StoreGood[] goods = { new StoreGood { ItemId = "remove_ads" } };
	}
}

namespace Soomla.Store
{
	public static class StoreInventory
	{
		public static void BuyItem(string itemId)
		{
			Console.WriteLine("store: purchase of " + itemId + " not paid");
		}
	}

	public static class SoomlaStore
	{
		public static void RestoreTransactions()
		{
			Console.WriteLine("store: restore found nothing bought");
		}
	}
}
