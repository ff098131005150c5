using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Levels in restaurants 2-7, played from the map as a player would; each restaurant with its own classes.
public class Restaurants2To7Tests : GameTest
{
	public Restaurants2To7Tests()
	{
		LevelHost.Register();
		foreach (string key in new[] { "TutorialDay1", "TutorialCheese", "TutorialUpgrade" }) PlayerPrefs.SetInt(key, 1);
		for (int r = 2; r <= 7; r++)
		{
			PlayerPrefs.SetInt("TutorialRes" + r + "Day1", 1);
			PlayerPrefs.SetInt("TutorialRes" + r + "Day2", 1);
		}
	}

	public static IEnumerable<object[]> Restaurants()
	{
		for (int r = 2; r <= 7; r++) yield return new object[] { r };
	}

	static GameManage Manage { get { return LevelHost.Manage; } }

	static object Sql(string sql)
	{
		using (SqliteConnection db = new SqliteConnection("URI=file:" + Application.dataPath + "/KitchenCookingGame4.db"))
		{
			db.Open();
			SqliteCommand cmd = db.CreateCommand();
			cmd.CommandText = sql;
			return cmd.ExecuteScalar();
		}
	}

	// A product's sale price at rank 1 in restaurant r's own upgrade table.
	static int Price(int r, int product)
	{
		return Convert.ToInt32(Sql("select VALUE from UpgradeRestaurant" + r + " where IdProduct=" + product + " and Rank=1"));
	}

	public static IEnumerable<object[]> RestaurantsAndBoost()
	{
		for (int r = 2; r <= 7; r++)
			foreach (bool doubled in new[] { false, true }) yield return new object[] { r, doubled };
	}

	// Customers order the restaurant's own foods (each served item goes to the one who waited longest for it), priced from its own table (its burrito made dearer here), doubled by
	// the double-coin boost (not the salad, a fixed 5); a served glass is empty until its clock fills it again.
	[Theory]
	[MemberData(nameof(RestaurantsAndBoost))]
	public void ServingOrdersAddsThatRestaurantsPrices(int r, bool doubled)
	{
		Sql("update UpgradeRestaurant" + r + " set VALUE=" + (10 + r) + " where IdProduct=5 and Rank=1");
		if (doubled)
		{
			GameConstan.AddNumberDoubleCoin(1);
			GameConstan.doubleCoin = true;
		}
		LevelHost.Play(LevelHost.FirstLevel(r));
		int off = LevelHost.Offset(r), x = doubled ? 2 : 1, price = 0;
		int[] order;
		do
		{
			PlayerController customer = LevelHost.NextCustomer();
			order = (int[])customer.idFood.Clone();
			Assert.All(order, id => Assert.Contains(id, new[] { 0, off + 1, off + 2, off + 12 }));
			foreach (int id in order)
				if (id != 0) price += id == off + 12 ? x * Price(r, 13) : x * (10 + r + Price(r, 7)) + (id == off + 2 ? 5 : 0);
			LevelHost.Serve(customer);
			Assert.Equal(price, GameSetting.Current_Coins);
		} while (Array.IndexOf(order, off + 12) < 0);
		Assert.Equal(0, ((dynamic)Manage.Coke1.GetComponent(LevelHost.Script("DragOderFood", r))).idFood);
		Assert.Empty(EngineHost.Errors);
	}
}
