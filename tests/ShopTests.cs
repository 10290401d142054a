using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//每个测试重置玩家数据并加载示例的场景; 一个类中的测试依次运行(游戏状态是静态的)
public class ShopTests {
	private PlayerPersistentData player;
	private UGUIManager ui;

	public ShopTests() {
		File.Delete(Path.Combine(Application.persistentDataPath, "player.json"));
		player = PlayerPersistentData.Instance = PlayerPersistentData.Load();
		OnTheRunDataLoader.Instance = OnTheRunDataLoader.Load();
		OnTheRunTutorialManager.Instance.TutorialActive = false;
		OnTheRunUITransitionManager.Instance.isInTransition = false;
		UIEnterExitAnimations.activeAnimationsCounter = 0;
		Program.Load();
		ui = UGUIManager.instance;
	}

	private static void Click(params string[] commands) {
		Array.ForEach(commands, Program.Run);
	}

	private static bool Enabled(Component view) {
		return view.GetComponentInChildren<Button>().interactable;
	}

	private string Message() {
		return ui.showwnd.GetComponent<Text>().text;
	}

	[Fact]
	public void VipShopShowsPlayerAndGifts() {
		player.diamonds = 7;
		player.coins = 300;
		player.fuel = 6;
		player.car2buy = "car2buy";
		Click("VCShowVipShop");
		Assert.Equal(new[] { "7", "0", "300", "+2" }, new[] { ui.tdiamond.text, ui.tvip.text, ui.tcoin.text, ui.tpower.text });
		Assert.True(ui.list_fuel.TrueForAll(f => f.activeSelf));
		Assert.Equal("300", UICurrencyBarItem.instance.tcoin.text);
		Assert.Equal("肌肉车礼包", ui.list_gift[3].tname.text);
		Assert.False(Enabled(ui.list_gift[3]));
		Assert.True(Enabled(ui.list_gift[2]));
	}

	[Fact]
	public void BuyingCarGiftCreditsItAndUnlocksCar() {
		Click("VCShowVipShop", "list_gift[4]");
		Assert.Equal(new[] { 8000, 60, 2 }, new[] { player.coins, player.diamonds, player.extraSpin });
		Assert.Equal(30f, player.totalpay);
		Assert.Equal(2, player.VipLevel);
		Assert.Equal(new[] { OnTheRunGameplay.CarId.Truck }, player.unlockedCars);
		Assert.False(Enabled(ui.list_gift[4]));
		Assert.Equal("购买成功:卡车礼包", Message());
	}

	[Fact]
	public void VipGiftOnlyAtPlayersLevelOncePerDay() {
		player.VipLevel = 2;
		player.diamonds = 50;
		Click("VCShowVipShop", "list_toggle[1]");
		Assert.Equal(new[] { false, true, false }, ui.list_giftvipitem.Select(Enabled));
		Click("list_giftvipitem[0]", "list_giftvipitem[1]", "list_toggle[0]", "list_toggle[1]", "list_giftvipitem[1]");
		Assert.Equal(new[] { 30, 2000, 2, 2 }, new[] { player.diamonds, player.coins, player.fuel, player.extraSpin });
		Assert.Equal("领取成功:VIP2礼包", Message());
		player.daybonusmodel.DayTime = "20000101";
		Click("list_toggle[0]", "list_toggle[1]");
		Assert.True(Enabled(ui.list_giftvipitem[1]));
	}

	[Fact]
	public void BuyingDiamondsAddsThemAndThePayment() {
		Click("VCShowVipShop", "list_toggle[2]", "list_diamondsItem[1]");
		Assert.Equal("1000", ui.list_diamondsItem[0].tvalue.text);
		Assert.Equal(300, player.diamonds);
		Assert.Equal(30f, player.totalpay);
		Assert.Equal(2, player.VipLevel);
	}

	[Fact]
	public void BuyingCoinsPaysDiamondsOrIsRefused() {
		player.diamonds = 60;
		Click("VCShowVipShop", "list_toggle[3]", "list_coinItem[1]");
		Assert.Equal(new[] { 10, 5500 }, new[] { player.diamonds, player.coins });
		Click("list_coinItem[1]");
		Assert.Equal(new[] { 10, 5500 }, new[] { player.diamonds, player.coins });
		Assert.Equal("钻石不足", Message());
	}

	[Theory]
	[InlineData("VCShowCoin", "Money")]
	[InlineData("VCShowDiamond", "Diamonds")]
	[InlineData("VCShowFuel", "Fuel")]
	public void CurrencyButtonsOpenTheirPopup(string button, string type) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Click("VCShowVipShop", button);
		Assert.False(ui.vipshop.activeSelf);
		Assert.Contains("(sound: click)", output.ToString());
		Assert.Equal(type, UIManager.instance.FrontPopup.GetComponent<Text>().text);
	}

	[Fact]
	public void CoinPopupRefusedInTransitionOrUnderNoMoreSpins() {
		Click("VCShowVipShop");
		OnTheRunUITransitionManager.Instance.isInTransition = true;
		Click("VCShowCoin");
		Assert.True(ui.vipshop.activeSelf);
		OnTheRunUITransitionManager.Instance.isInTransition = false;
		Click("popup NoMoreSpinsPopup", "VCShowCoin");
		Assert.True(ui.vipshop.activeSelf);
		Assert.Equal("NoMoreSpinsPopup", UIManager.instance.FrontPopup.name);
	}

	[Fact]
	public void CloseShopHidesWindowsAndBringsBackOldUI() {
		Click("VCShowVipShop", "VCShowHint", "VCCloseShop");
		Assert.True(ui.list_objwnd.TrueForAll(w => !w.activeSelf));
		Assert.Equal(Vector3.zero, ui.OldMainUI.transform.position);
	}

	[Fact]
	public void FirstGiftShowsForNewPlayerAndIsBought() {
		Click("VCShowOneGift(true)");
		Assert.Equal("首充礼包", ui.onegift.tname.text);
		Click("onegift");
		Assert.Equal(new[] { 2000, 20, 1, 2, 2 }, new[] { player.coins, player.diamonds, player.extraSpin, player.fuel, player.firstpay });
		Assert.Equal(new[] { true, true, false, false }, ui.list_fuel.Select(f => f.activeSelf));
		Assert.Equal(new[] { OnTheRunGameplay.CarId.Sedan }, player.unlockedCars);
		Assert.False(ui.onegift.gameObject.activeSelf);
		Click("VCShowFirstGift");
		Assert.True(ui.onegift.gameObject.activeSelf);
	}

	[Fact]
	public void LimitedTimeGiftShowsAndIsBought() {
		player.firstpay = 2;
		Func<string, bool> shows = button => {
			ui.one1.gameObject.SetActive(false);
			ui.one2.gameObject.SetActive(false);
			Click(button);
			return ui.one1.gameObject.activeSelf || ui.one2.gameObject.activeSelf;
		};
		Assert.All(new[] { "VCShowOneGift2", "VCShowOneGift2_old", "VCShowOneGift3", "VCShowOneGift(true)" }, b => Assert.True(shows(b), b));
		Assert.InRange(Enumerable.Range(0, 100).Count(i => shows("VCShowOneGift(false)")), 1, 99);
		foreach (var gift in new[] { (ui.one1, 5000, 6f), (ui.one2, 25000, 24f) }) {
			while (!gift.Item1.gameObject.activeSelf)
				Click("VCShowOneGift2");
			Click(gift.Item1.gameObject.name);
			Assert.Equal(gift.Item2, player.coins);
			Assert.Equal(gift.Item3, player.totalpay);
		}
	}

	[Fact]
	public void HintShowsCredits() {
		Click("VCShowHint");
		Assert.True(ui.hintwnd.activeSelf);
		Assert.StartsWith("鸣谢名单", ui.hintwnd.GetComponent<Text>().text);
	}

	[Fact]
	public void MainToVipClosesWheelAfterTransition() {
		UIEnterExitAnimations.activeAnimationsCounter = 1;
		Click("popup WheelPopup", "VCShowMainToVip");
		Assert.True(ui.giftview.activeSelf);
		Assert.True(OnTheRunUITransitionManager.Instance.isInTransition);
		UIEnterExitAnimations.activeAnimationsCounter = 0;
		Click("wait 0.1");
		Assert.Null(UIManager.instance.FrontPopup);
		Assert.Equal("StartPage", UIManager.instance.ActivePageName);
	}

	[Fact]
	public void CloseSpinClosesWheel() {
		Click("popup WheelPopup", "CloseSpin");
		Assert.Null(UIManager.instance.FrontPopup);
	}

	[Fact]
	public void WheelLeftAloneInPressAnyButton() {
		Click("popup WheelPopup");
		UIWheelPopup.instance.GetComponent<FiniteStateMachine>().State = OnTheRunGameplay.StateType.PressAnyButton;
		Click("VCShowMainToVip", "CloseSpin");
		Assert.Equal("WheelPopup", UIManager.instance.FrontPopup.name);
		Assert.False(ui.vipshop.activeSelf);
	}

	[Fact]
	public void TipPictureShowsThenGoes() {
		Click("VCShowTipPic(0)", "wait 1.4");
		Assert.DoesNotContain(Engine.objects, o => o.name == "tippic(Clone)");
		Click("wait 0.2");
		GameObject tip = Engine.objects.Find(o => o.name == "tippic(Clone)");
		Assert.Equal(new Vector3(0, 1.5f, 0), tip.transform.position);
		Click("wait 1.8");
		Assert.Contains(tip, Engine.objects);
		Click("wait 0.2");
		Assert.DoesNotContain(tip, Engine.objects);
	}

	[Fact]
	public void GiftInfoById() {
		Assert.Equal("警车礼包", ui.VCGetGiftInfoById(6).Name);
		Assert.Null(ui.VCGetGiftInfoById(99).Name);
	}

	[Fact]
	public void SavedDataIsThereAtNextStart() {
		Click("VCShowVipShop", "list_gift[0]");
		PlayerPersistentData.Instance = PlayerPersistentData.Load();
		Program.Load();
		Click("VCShowVipShop");
		Assert.Equal(new[] { "5000", "1" }, new[] { UGUIManager.instance.tcoin.text, UGUIManager.instance.tvip.text });
	}

	[Fact]
	public void VipLevelFollowsTotalPaidThresholds() {
		foreach (var paid in new[] { (0f, 0), (5.9f, 0), (6f, 1), (29.9f, 1), (30f, 2), (98f, 3), (500f, 3) }) {
			player.totalpay = paid.Item1;
			ui.VCSetVipLevel();
			Assert.Equal(paid.Item2, player.VipLevel);
		}
	}

	[Fact]
	public void CarGiftsRefusedDuringTutorial() {
		OnTheRunTutorialManager.Instance.TutorialActive = true;
		Click("VCShowVipShop", "list_gift[2]", "VCShowFirstGift", "onegift");
		Assert.Equal("请先完成教程", Message());
		Assert.Empty(player.unlockedCars);
		Assert.Equal(new[] { 0, 0, 0 }, new[] { player.coins, player.diamonds, player.firstpay });
		Assert.Null(player.car1buy);
	}
}
