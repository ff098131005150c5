using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// The world map's popups for hearts, the coin and gem shop, boosts and rewarded videos, built on the loaded map as its
// scene holds them, their buttons wired as the scene wires them.
public class MapPopups
{
	/// <summary>
	/// Field initialisers run before the constructor body, so the map and its top bar must already
	/// be loaded when this is constructed.
	/// </summary>
	public readonly TopBarMap top = TopBarMap.instance;
	public BuyHeart buyHeart;
	public watchVideoForEarn heartReward;
	public Button addHeart, watchHeart, buyHearts, closeHeartReward;
	public FreeCoinGem free;
	public RewardPopUp freeReward;
	public Button coinTab, watchCoin, closeFreeReward;
	public WatchAd watchAd;
	public Button watchGem, closeGemReward;
	public Button coinPlus, gemPlus, closeCoinShop, closeGemShop;
	public BuyCoinGem gemShop;
	public NotFireBoost notFire;
	public BoostDoubleCoin doubleCoin;
	public BoostFastCook fastCook;
	public Button okNotFire, okBoostShop;
	public GameObject boostShop;
	/// <summary>
	/// Indexed by (int)KindBoost, so the length must stay above (int)KindBoost.Boost3; slots the
	/// loop below does not fill stay null.
	/// </summary>
	public ItemBoostShop[] items = new ItemBoostShop[6];
	public InfoBoost info;
	public BuyBoostShop buyBoostShop;
	public BoostShopControler lives;

	public MapPopups()
	{
		// Popups hang off the top bar's parent, so they sit beside it rather than inside it.
		Transform canvas = top.transform.parent;
		addHeart = top.transform.Find("Hearts/AddHeart").gameObject.AddComponent<Button>();
		addHeart.onClick.AddListener(top.ClickBuyHeart);
		buyHeart = top.buyHeart.AddComponent<BuyHeart>();
		buyHeart.gemPopup = top.gemPopup;
		buyHeart.timePopup = Scenes.Make("TimePopup", buyHeart.transform);
		buyHeart.TimeWatchAdsForHeart = Scenes.Make<Text>("Time", buyHeart.transform);
		buyHeart._levelScreenOpen = MapController.instance.levelScreen;
		// One button serves as both this field and the popup's own watch button, so a click on
		// either reference is the same click.
		watchHeart = buyHeart.watchVideoForHeart = Btn("Watch", buyHeart.transform, buyHeart.watchAndPlay);
		buyHearts = Btn("Buy", buyHeart.transform, buyHeart.Buy1Heart);
		buyHeart.RewardHeartPopUp = Scenes.Popup("HeartReward", canvas);
		heartReward = buyHeart.RewardHeartPopUp.AddComponent<watchVideoForEarn>();
		heartReward.textNumber = Scenes.Make<Text>("Number", heartReward.transform);
		heartReward.iconGem = Scenes.Make("Gem", heartReward.transform);
		heartReward.iconHeart = Scenes.Make("Heart", heartReward.transform);
		closeHeartReward = Btn("Close", heartReward.transform, heartReward.ClosedPopup);

		free = Scenes.Popup("FreeCoinGem", canvas).AddComponent<FreeCoinGem>();
		free.gemImage = Scenes.Make<Image>("GemImage", free.transform);
		free.coinImage = Scenes.Make<Image>("CoinImage", free.transform);
		free.BgGem = Scenes.Make<Image>("BgGem", free.transform);
		free.BgCoin = Scenes.Make<Image>("BgCoin", free.transform);
		free.panelGemFree = Scenes.Make("GemPanel", free.transform);
		free.panelCoinFree = Scenes.Make("CoinPanel", free.transform);
		free.TimeWatchAds = Scenes.Make<Text>("Time", free.transform);
		coinTab = Btn("CoinTab", free.transform, free.ChooseFreeCoin);
		// Both watch buttons are named "Watch"; they differ only by their parent panel.
		watchCoin = free.watchVideoCoinButton = Btn("Watch", free.panelCoinFree.transform, free.watchVideoButton);
		free.watchVideoGemButon = Btn("Watch", free.panelGemFree.transform, free.watchVideoButton);
		free.reWardPopUp = Scenes.Popup("FreeReward", canvas);
		freeReward = free.reWardPopUp.AddComponent<RewardPopUp>();
		freeReward.textNumber = Scenes.Make<Text>("Number", freeReward.transform);
		freeReward.iconCoin = Scenes.Make("Coin", freeReward.transform);
		freeReward.iconGem = Scenes.Make("Gem", freeReward.transform);
		closeFreeReward = Btn("Close", freeReward.transform, freeReward.ClosedPopup);

		watchAd = Scenes.Popup("WatchAd", canvas).AddComponent<WatchAd>();
		watchAd.WatchAdsPopup = top.WatchAdsPopup;
		// The top bar's button only shows the popup; watching is the separate "Watch" button
		// below.
		top.WatchAdsPopup.onClick.AddListener(() => watchAd.gameObject.SetActive(true));
		watchGem = Btn("Watch", watchAd.transform, watchAd.WatchVideo);
		watchAd.ReWardPopUp = Scenes.Popup("GemReward", canvas);
		closeGemReward = Btn("Close", watchAd.ReWardPopUp.transform, watchAd.ReWardPopUp.AddComponent<reward1Gem>().ClosedPopup);

		coinPlus = Btn("CoinPlus", top.transform, top.ShowCoinPopup);
		gemPlus = Btn("GemPlus", top.transform, top.ShowGemPopup);
		// Shop adds the BuyCoinGem that the GetComponent call below reads back, so these calls
		// must come first.
		closeCoinShop = Shop(top.coinPopup, false);
		closeGemShop = Shop(top.gemPopup, true);
		gemShop = top.gemPopup.GetComponent<BuyCoinGem>();

		Transform level = MapController.instance.levelScreen.transform;
		BuyBoost buy = Scenes.Popup("BuyNotFire", canvas).AddComponent<BuyBoost>();
		buy.kindBoost = "NotFire";
		// Set by field name, so the name must match the component's field exactly.
		EngineHost.SetField(buy, "GemShop", top.gemPopup);
		okNotFire = Btn("Ok", buy.transform, buy.ClickBuyBoost);
		// Only the not-fire boost gets a buy popup; the other two get null.
		notFire = Boost<NotFireBoost>(level, buy.gameObject);
		doubleCoin = Boost<BoostDoubleCoin>(level, null);
		fastCook = Boost<BoostFastCook>(level, null);

		boostShop = Scenes.Popup("BoostShop", canvas);
		info = Scenes.Popup("InfoBoost", canvas).AddComponent<InfoBoost>();
		info.title = Scenes.Make<Text>("Title", info.transform);
		info.textContent = Scenes.Make<Text>("Content", info.transform);
		for (KindBoost k = KindBoost.Boost1; k <= KindBoost.Boost3; k++)
		{
			// Child names come from the enum, so they read "Boost1" to "Boost3".
			ItemBoostShop item = items[(int)k] = Scenes.Make<ItemBoostShop>(k.ToString(), boostShop.transform);
			item.kind_Boost = k;
			item.infoBoost = info.gameObject;
			item.gemPopup = top.gemPopup;
			item.numberCurrent = Scenes.Make<Text>("Number", item.transform);
			item.iConLock = Scenes.Make("Lock", item.transform);
			item.buttonBuy = Btn("Buy", item.transform, item.ShowPopUpBuy).gameObject;
			Btn("Info", item.transform, item.ShowInfo);
		}
		buyBoostShop = Scenes.Popup("BuyBoostShop", canvas).AddComponent<BuyBoostShop>();
		// This popup is fixed to the second boost at a cost of 5.
		buyBoostShop.kindBoost = KindBoost.Boost2;
		buyBoostShop.cost = 5;
		buyBoostShop.buyCoinGem = top.gemPopup;
		buyBoostShop.bgBlack = Scenes.Make("BgBlack", canvas);
		// The same array is shared, not copied, so the popup also sees the null slots.
		buyBoostShop.itemBoost = items;
		okBoostShop = Btn("Ok", buyBoostShop.transform, buyBoostShop.ButtonOk);

		lives = Scenes.Popup("BoostHeart", canvas).AddComponent<BoostShopControler>();
		lives.btnBuy = Scenes.Make("Buy", lives.transform);
		lives.numberHeart = Scenes.Make<Text>("Number", lives.transform);
	}

	// The sprites of the five hearts on the top bar.
	public string[] Hearts()
	{
		string[] names = new string[5];
		// Expects children "Heart0" to "Heart4"; a missing one throws here.
		for (int i = 0; i < 5; i++) names[i] = top.transform.Find("Hearts/Heart" + i).GetComponent<Image>().sprite.name;
		return names;
	}

	public static Button Child(Component c, string name) { return c.transform.Find(name).GetComponent<Button>(); }

	static Button Shop(GameObject popup, bool gems)
	{
		BuyCoinGem shop = popup.AddComponent<BuyCoinGem>();
		shop.isGemPopup = gems;
		shop.starterPack = Scenes.Popup("StarterPack", popup.transform);
		shop.starterPackBtn = Btn("StarterPackButton", popup.transform, shop.activeStarterPack).gameObject;
		Button close = Btn("Close", popup.transform, shop.ClosedPopup);
		// The cast gives the conditional a single delegate type. Listeners fire in the order they
		// were added, so the popup closes before the top-up runs.
		close.onClick.AddListener(gems ? (UnityAction)shop.addMoreGem : shop.addMoreCoin);
		return close;
	}

	static T Boost<T>(Transform level, GameObject buyPopup) where T : MonoBehaviour
	{
		// The child is named after the type, such as "NotFireBoost".
		T b = Scenes.Make<T>(typeof(T).Name, level);
		EngineHost.SetField(b, "imageLock", Scenes.Make<Image>("Lock", b.transform));
		EngineHost.SetField(b, "itemBoost", Scenes.Make<Image>("Item", b.transform));
		EngineHost.SetField(b, "numberText", Scenes.Make<Text>("Number", b.transform));
		// SendMessage calls the handler by name at runtime on the same object.
		EngineHost.SetField(b, "btnBuyBoost", Btn("Buy", b.transform, () => b.SendMessage("ClickBuy")).gameObject);
		EngineHost.SetField(b, "UsedBoost", Btn("Use", b.transform, () => b.SendMessage("ClickUsed")).gameObject);
		EngineHost.SetField(b, "popUpBuyBoost", buyPopup);
		return b;
	}

	static Button Btn(string name, Transform parent, UnityAction click)
	{
		Button b = Scenes.Make<Button>(name, parent);
		b.gameObject.AddComponent<Image>();
		b.onClick.AddListener(click);
		return b;
	}
}
