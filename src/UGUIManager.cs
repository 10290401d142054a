/*
 * Runs the in-game shop screens: the VIP shop with its discounted gift packs, the daily VIP gifts,
 * the diamond and coin stores, the first-purchase gift and the timed one-gift popups. Purchase
 * handlers read catalog lists from OnTheRunDataLoader, add rewards to PlayerPersistentData and the
 * fuel manager, recompute the VIP level, save, then call TopInit and the matching Init method so
 * the header and buttons match the new state. Opening a panel moves OldMainUI to y=20 and
 * VCCloseShop moves it back to the origin. The one-gift purchase depends on OneGiftInit having
 * filled list_giftinfomod first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class UGUIManager : BaseUI {
	/// <summary>
	/// Set in Awake, so other scripts can reach the shop once this object has woken.
	/// </summary>
	public static UGUIManager instance;

	public GameObject showwnd;
	public GameObject top;
	public GameObject top2;
	public GameObject OldMainUI;
	public GameObject vipshop;
	public OneGiftItem onegift;
	public OneGiftItem one1;
	public OneGiftItem one2;
	public GameObject hintwnd;

	/// <summary>
	/// Every panel that VCCloseShop hides. The top currency bar is kept out of it.
	/// </summary>
	public List<GameObject> list_objwnd;//这个是除顶部道具外,所有待激活窗口列表

	public Text tdiamond;
	public Text tvip;
	public Text tpower;
	public Text tcoin;
	public List<GameObject> list_fuel;

	public List<GiftItem> list_gift;
	public List<Toggle> list_toggle;

	public GameObject giftview;
	public List<GiftVipItem> list_giftvipitem;

	public List<ShopItem> list_diamondsItem;
	public List<ShopItem> list_coinItem;

	public List<GameObject> list_tippic;

	private bool isDiamondsInit = false;
	private bool isCoinInit = false;

	private HintManger hintm;
	/// <summary>
	/// The two timed gifts OneGiftInit picked, which VCBuyOneGift searches by name. It stays null
	/// until OneGiftInit has run once.
	/// </summary>
	private List<GiftInfoModel> list_giftinfomod;

	private UIManager uiManager;

	void Awake() {
		instance = this;
	}

	void Start() {
		hintm = hintwnd.GetComponent<HintManger>();
		// Cached here, so VCShowMainToVip, CloseSpin and GoToNextPage need Start to have run
		// before they are called.
		uiManager = UIManager.instance;
	}

	public void VCShowTipPic(GameObject obj,float timer = 2) {
		StartCoroutine(CoShowTipPic(obj,timer));
	}

	private IEnumerator CoShowTipPic(GameObject obj, float timer) {
		
		// The copy appears 1.5 seconds after the call, at (0, 1.5, 0), which is Vector3.up plus
		// the extra 0.5. It is then destroyed after timer seconds, 2 by default.
		yield return new WaitForSeconds(1.5f);
		GameObject pic1ref = Instantiate(obj, Vector3.up + new Vector3(0,0.5f,0), Quaternion.identity) as GameObject;
		Destroy(pic1ref, timer);
	}
	//跳转到商店并做相应操作
	private void VCShowVipShop(UIButton button) {
		HelperCom.instance.VCPrint("xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx教程是否未激活:" + OnTheRunTutorialManager.Instance.TutorialActive);
		HelperCom.instance.VCPrint("1:" + PlayerPersistentData.Instance.car1buy + "---2:" + PlayerPersistentData.Instance.car2buy + "---3:" + PlayerPersistentData.Instance.car3buy + "---4:" + PlayerPersistentData.Instance.car4buy);
		// Opens the VIP shop on its first tab, refreshes the currency header and gift cards, and
		// moves the old main UI up by 20 units until VCCloseShop resets it.
		top.SetActive(true);
		vipshop.SetActive(true);
		list_toggle[0].isOn = true;
		TopInit();
		GiftInit();
		OldMainUI.transform.position = new Vector3(0,20,0);

	}
	public void VCCloseShop() {
		// Hides every window in list_objwnd, and the line after it puts OldMainUI back at the
		// origin. This undoes the y=20 shift that the show methods apply.
		list_objwnd.ForEach(p => p.gameObject.SetActive(false));
		UGUIManager.instance.OldMainUI.transform.position = Vector3.zero;
	}

	private void TopInit() {
		tdiamond.text = PlayerPersistentData.Instance.Diamonds.ToString();
		tvip.text = PlayerPersistentData.Instance.VipLevel.ToString();
		tcoin.text = PlayerPersistentData.Instance.Coins.ToString();
		int fuel = OnTheRunFuelManager.Instance.Fuel;
		// Up to four fuel icons can be shown; any fuel beyond that appears as text. Fuel 6 lights
		// all icons and shows "+2". Fuel 3 clears the text and lights icons 0 to 2, so list_fuel
		// needs at least four entries.
		if(fuel > 4) {
			tpower.text = "+" + (fuel-4);
			list_fuel.ForEach(p => p.SetActive(true));
		}

		if(fuel <= 4) {
			tpower.text = string.Empty;
			list_fuel.ForEach(p => p.SetActive(false));
			for (int i = 0; i < fuel; i++) {
				list_fuel[i].SetActive(true);
			}
		}
		Manager<UIRoot>.Get().UpdateCurrenciesItem();
	}
	/// <summary>
	/// 根据累计金额  设置VIP等级
	/// </summary>
	public void VCSetVipLevel() {
		// Walks every tier and keeps the Vip of the last one whose TotalPrice is at or below
		// TotalPay, so the result depends on list order. With tiers at 0, 10 and 50 and TotalPay
		// 30, the level comes from the 10 tier. When no tier matches, the level is 0.
		List<VipInfoModel> list = OnTheRunDataLoader.Instance.list_vipinfo;
		int vipLevel = 0;
		list.ForEach(p => {
			if(PlayerPersistentData.Instance.TotalPay >= p.TotalPrice) {
				vipLevel = p.Vip;
			}
		});
		PlayerPersistentData.Instance.VipLevel = vipLevel;
		HelperCom.instance.VCPrint(">>>>>>>>>>>>>>>>>>>>>>>设置VIP等级:" + PlayerPersistentData.Instance.VipLevel + "------总消费金额:" + PlayerPersistentData.Instance.TotalPay);
	}

	public void GiftInit() {
		List<GiftInfoModel> list = OnTheRunDataLoader.Instance.list_giftinfo;
		if(list == null) {
			Debug.LogError("vip礼包字典 list_giftinfo= null ");
			return;
		}
		// Fills one card per catalog entry, so list_gift needs at least list.Count cards. The
		// card's tindex label holds the Id that VCBuyGift later reads back.
		for (int i = 0,j = list.Count; i < j; i++) {
			list_gift[i].tindex.text = list[i].Id.ToString();
			list_gift[i].tcarid.text = list[i].UnlockCarId;
			// A zero amount hides its label. This loop never turns a label back on.
			if(list[i].Coin == 0) {
				list_gift[i].tconin.gameObject.SetActive(false);
			}else {
				list_gift[i].tconin.text = "X" + list[i].Coin.ToString();
			}
			if(list[i].Diamond == 0) {
				list_gift[i].tdiamonds.gameObject.SetActive(false);
			} else {
				list_gift[i].tdiamonds.text = "X" + list[i].Diamond.ToString();
			}
			if (list[i].Power == 0) {
				list_gift[i].tfuel.gameObject.SetActive(false);
			} else {
				list_gift[i].tfuel.text = "X" + list[i].Power.ToString();
			}
			if (list[i].Spin == 0) {
				list_gift[i].tspin.gameObject.SetActive(false);
			} else {
				list_gift[i].tspin.text = "X" + list[i].Spin.ToString();
			}
			list_gift[i].tname.text = list[i].Name.ToString();
			list_gift[i].tprice.text = list[i].NowPrice.ToString();
			list_gift[i].toldprice.text = "原价:" + list[i].Price + "元";
			list_gift[i].tnowprice.text = "现价:" + list[i].NowPrice + "元";
			// For car packs (Type 1), Ids 3 to 6 map to the car1buy to car4buy flags, which
			// VCBuyGift sets. A flag that is not null disables that card's button, so each car can
			// be bought only once from here.
			if(list[i].Type == 1) {//这里涉及到是否能买车
				list_gift[i].tcarid.text = list[i].UnlockCarId.ToString();
				list_gift[i].tcar.text = list[i].CarTiele.ToString();
				if(list[i].Id == 3 && PlayerPersistentData.Instance.car1buy != null) {
					list_gift[i].GetComponentInChildren<Button>().interactable = false;
				}
				if (list[i].Id == 4 && PlayerPersistentData.Instance.car2buy != null) {
					list_gift[i].GetComponentInChildren<Button>().interactable = false;
				}
				if (list[i].Id == 5 && PlayerPersistentData.Instance.car3buy != null) {
					list_gift[i].GetComponentInChildren<Button>().interactable = false;
				}
				if (list[i].Id == 6 && PlayerPersistentData.Instance.car4buy != null) {
					list_gift[i].GetComponentInChildren<Button>().interactable = false;
				}

			}else {
				list_gift[i].tcar.gameObject.SetActive(false);
			}


		}
				
	}

	//点击彩币加号,跳转到金币购买界面
	public void VCShowCoin() {
		// Does nothing during a page transition or while the no-more-spins popup is on the stack.
		// Otherwise it closes the shop and opens the currency popup on the money tab. The
		// coroutine runs on this component.
		if(OnTheRunUITransitionManager.Instance.isInTransition || UICurrencyBarItem.instance.uiManager.IsPopupInStack("NoMoreSpinsPopup")) {
			return;
		}

		VCCloseShop();
		UICurrencyBarItem.instance.interfaceSounds.SendMessage("PlayGeneralInterfaceSound", OnTheRunInterfaceSounds.InterfaceSoundsType.Click);

		StartCoroutine(UICurrencyBarItem.instance.GoToNextPage("CurrencyPopup", UICurrencyPopup.ShopPopupTypes.Money));
	}

	public void VCShowDiamond() {
		if (OnTheRunUITransitionManager.Instance.isInTransition)
			return;
		VCCloseShop();
		UICurrencyBarItem.instance.interfaceSounds.SendMessage("PlayGeneralInterfaceSound", OnTheRunInterfaceSounds.InterfaceSoundsType.Click);

		StartCoroutine(UICurrencyBarItem.instance.GoToNextPage("CurrencyPopup", UICurrencyPopup.ShopPopupTypes.Diamonds));
	}
	public void VCShowFuel() {
		if (OnTheRunUITransitionManager.Instance.isInTransition)
			return;
		VCCloseShop();
		UICurrencyBarItem.instance.interfaceSounds.SendMessage("PlayGeneralInterfaceSound", OnTheRunInterfaceSounds.InterfaceSoundsType.Click);

		StartCoroutine(UICurrencyBarItem.instance.GoToNextPage("CurrencyPopup", UICurrencyPopup.ShopPopupTypes.Fuel));
	}

	/// <summary>
	/// Returns the last entry with a matching Id. If none matches, it returns a fresh empty
	/// GiftInfoModel, never null.
	/// </summary>
	public GiftInfoModel VCGetGiftInfoById(int id = 0) {
		GiftInfoModel mod = new GiftInfoModel();
		List<GiftInfoModel> list = OnTheRunDataLoader.Instance.list_giftinfo;
		list.ForEach(p => {
			if(p.Id == id) {
				mod = p;
			}
		});
		return mod;
	}
	//购买特惠礼包
	public void VCBuyGift(Text tid) {
		List<GiftInfoModel> list = OnTheRunDataLoader.Instance.list_giftinfo;
		if (list == null || list.Count == 0) {
			Debug.LogError("特惠礼包字典为空");
			return;
		}
		// The id comes from the card's tindex label, which GiftInit filled. Convert.ToInt32 throws
		// on text that is not a number, and the code expects at least one match.
		List<GiftInfoModel> mod = list.FindAll(p => p.Id == System.Convert.ToInt32(tid.text));
		if (mod[0].Type == 1) {
			// The tutorial check comes before any balance change, so a blocked car purchase leaves
			// the player's data untouched.
			if (OnTheRunTutorialManager.Instance.TutorialActive) {
				//弹窗提示:请先完成教程
				BaseShowWnd(showwnd, HelperEnum.ShowWndType.Course, string.Empty);
				return;
			}
			//这里购买汽车
			OnTheRunGameplay.CarId id = (OnTheRunGameplay.CarId) System.Enum.Parse(typeof(OnTheRunGameplay.CarId), mod[0].UnlockCarId);
			UIGaragePage.instance.UnlockCarInternal(PriceData.CurrencyType.SecondCurrency, 0f, id, false);

			if(mod[0].Id == 3) {
				PlayerPersistentData.Instance.car1buy = "car1buy";
			}
			if (mod[0].Id == 4) {
				PlayerPersistentData.Instance.car2buy = "car2buy";
			}
			if (mod[0].Id == 5) {
				PlayerPersistentData.Instance.car3buy = "car3buy";
			}
			if (mod[0].Id == 6) {
				PlayerPersistentData.Instance.car4buy = "car4buy";
			}
		}
		// The price is added to the running total before VCSetVipLevel, so this purchase counts
		// toward the new VIP level. The save comes after both steps.
		PlayerPersistentData.Instance.totalpay += mod[0].NowPrice;
		PlayerPersistentData.Instance.coins += mod[0].Coin;
		PlayerPersistentData.Instance.diamonds += mod[0].Diamond;
		PlayerPersistentData.Instance.extraSpin += mod[0].Spin;
		OnTheRunFuelManager.Instance.Fuel += mod[0].Power;
		UGUIManager.instance.VCSetVipLevel();
		PlayerPersistentData.Instance.Save(true);
		
		TopInit();
		// GiftInit runs again so the card of a car just bought picks up its new flag and disables
		// its button.
		GiftInit();

		string content = mod[0].Name;
		BaseShowWnd(showwnd, HelperEnum.ShowWndType.Succeed, content);
		HelperCom.instance.VCPrint("1:" + PlayerPersistentData.Instance.car1buy + "---2:" + PlayerPersistentData.Instance.car2buy + "---3:" + PlayerPersistentData.Instance.car3buy + "---4:" + PlayerPersistentData.Instance.car4buy);

	}


	public void VCVIPGiftShow() {
		VIPGiftInit();
	}
	//vip礼包items初始化
	private void VIPGiftInit () {
		List<GiftVipModel> list = OnTheRunDataLoader.Instance.list_giftvip;
		if (list == null) {
			Debug.LogError("vip礼包字典 list_giftvip= null ");
			return;
		}
		// Fills the VIP gift cards in catalog order. The Ids written to tindex decide which card
		// each button press refers to.
		for (int i = 0,j = list.Count; i < j; i++) {
			list_giftvipitem[i].tindex.text = list[i].Id.ToString();
			list_giftvipitem[i].tname.text = list[i].Name;
			list_giftvipitem[i].ttitle.text = list[i].Title.ToString();
			list_giftvipitem[i].tconin.text = "金币X" + list[i].Coin;
			list_giftvipitem[i].tfuel.text = "能量X" + list[i].Fuel;
			list_giftvipitem[i].tspin.text = "抽奖X" + list[i].Spin;
		}
		// Button states are set only while the gift view is visible. When it is hidden, only the
		// labels are refreshed.
		if (!giftview.activeSelf)
			return;
		list_giftvipitem.ForEach(p => {
			//根据vip等级 如果可以领  Button设置为可以点击 ,其他不能点击
			if(PlayerPersistentData.Instance.VipLevel == System.Convert.ToInt32(p.tindex.text)) {
				p.GetComponentInChildren<Button>().interactable = true;
			} else {
				p.GetComponentInChildren<Button>().interactable = false;
				
			}
			//判断是否领取过-每日领取
			if(PlayerPersistentData.Instance.daybonusmodel != null && PlayerPersistentData.Instance.daybonusmodel.isGet == 1) {
				// The daily record holds a single claim, with the day as a yyyyMMdd string from
				// local time. A claim for this card today keeps it disabled; after midnight the
				// strings differ and the button follows the VIP rule again.
				if(PlayerPersistentData.Instance.daybonusmodel.DayTime == System.DateTime.Now.ToString("yyyyMMdd") && PlayerPersistentData.Instance.daybonusmodel.index == p.tindex.text) {
					p.GetComponentInChildren<Button>().interactable = false;
				}
			}
		});
	}

	//购买VIP礼包
	public void VCBuyVIPGift(Text tid) {
		List<GiftVipModel> list = OnTheRunDataLoader.Instance.list_giftvip;
		if(list == null || list.Count == 0) {
			Debug.LogError("VIP礼包字典为空");
			return;
		}
		// Looks up the gift by the Id shown on the card and expects exactly one match, since only
		// mod[0] is used.
		List<GiftVipModel> mod = list.FindAll(p=>p.Id == System.Convert.ToInt32(tid.text));		
		HelperCom.instance.VCPrint(mod[0].Id + "=================diamonds:" + mod[0].Price);
		//减去钻石
		PlayerPersistentData.Instance.diamonds -= mod[0].Price;
		//增加金币
		PlayerPersistentData.Instance.coins += mod[0].Coin;
		PlayerPersistentData.Instance.extraSpin += mod[0].Spin;
		OnTheRunFuelManager.Instance.Fuel += mod[0].Fuel;
		// Replaces any earlier record, so only the latest claim is remembered and VIPGiftInit
		// checks against it.
		PlayerPersistentData.Instance.daybonusmodel = new DayBonusModel() {
			index = tid.text,
			DayTime = System.DateTime.Now.ToString("yyyyMMdd"),
			isGet = 1
		};
		PlayerPersistentData.Instance.Save(true);
		TopInit();
		BaseShowWnd(showwnd, HelperEnum.ShowWndType.Get, mod[0].Name);

		//按钮不可点击
		list_giftvipitem[System.Convert.ToInt32(tid.text)-1].GetComponentInChildren<Button>().interactable = false;
		

	}

	public void  VCDiamondsInit() {
		if (isDiamondsInit)
			return;
		// The flag is set before the emptiness check, so an empty catalog is not retried on later
		// calls.
		isDiamondsInit = true;

		List<ShopItemModel> list = OnTheRunDataLoader.Instance.list_diamondsShop;
		if(list == null || list.Count == 0) {
			Debug.Log("list_diamondsShop is null 钻石商店字典为空！");
			return;
		}
		// List.Reverse works in place on the loader's shared list, so every other reader now sees
		// the reversed order. VCBuyDiamonds looks items up by price, so order does not matter
		// there.
		list.Reverse();
		for (int i = 0,j = list.Count; i < j; i++) {
			list_diamondsItem[i].tvalue.text = list[i].Value.ToString();
			list_diamondsItem[i].tprice.text = list[i].Price.ToString();
		}
	}

	public void VCBuyDiamonds(Text price) {
		List<ShopItemModel> list = OnTheRunDataLoader.Instance.list_diamondsShop;
		// Finds the item by its displayed price. The label "6" parses to 6f and matches the entry
		// whose Price is 6.
		ShopItemModel mod = list.Find(p => p.Price == System.Convert.ToSingle(price.text));

		HelperCom.instance.VCPrint(mod.Value + "~~~~~~~~~~~~~~~~~~~~~" + mod.Price);
		//支付累加
		PlayerPersistentData.Instance.totalpay += mod.Price;
		PlayerPersistentData.Instance.diamonds += mod.Value;
		UGUIManager.instance.VCSetVipLevel();
		PlayerPersistentData.Instance.Save(true);
		TopInit();

		string content = "    " + mod.Value + "钻石";
		BaseShowWnd(showwnd, HelperEnum.ShowWndType.Succeed, content);

	}
	
	public void VCCoinInit () {
		if (isCoinInit)
			return;
		isCoinInit = true;

		// Same one-time fill as VCDiamondsInit, including the in-place reverse of the shared coin
		// list.
		List<ShopItemModel> list = OnTheRunDataLoader.Instance.list_coinShop;

		if (list == null || list.Count == 0) {
			Debug.Log("list_coinShop is null 金币商店字典为空！");
			return;
		}
		list.Reverse();
		for (int i = 0, j = list.Count; i < j; i++) {
			list_coinItem[i].tvalue.text = list[i].Value.ToString();
			list_coinItem[i].tprice.text = list[i].Price.ToString();
		}
	}
	//购买金币
	public void VCBuyCoin(Text price) {
		List<ShopItemModel> list = OnTheRunDataLoader.Instance.list_coinShop;
		ShopItemModel mod = list.Find(p => p.Price == System.Convert.ToSingle(price.text));
		// Coins cost diamonds here. When the balance is too low, the fail window opens and nothing
		// changes.
		if(PlayerPersistentData.Instance.diamonds < mod.Price) {
			BaseShowWnd(showwnd, HelperEnum.ShowWndType.Fail, string.Empty);
			return;
		}
		// Convert.ToInt32 rounds the float price to the nearest whole number, with halves going to
		// the even neighbour, before it is subtracted.
		PlayerPersistentData.Instance.Diamonds -= System.Convert.ToInt32(mod.Price);
		PlayerPersistentData.Instance.Coins += mod.Value;
		PlayerPersistentData.Instance.Save(true);
		TopInit();

		string content = "    " + mod.Value + "金币";
		BaseShowWnd(showwnd, HelperEnum.ShowWndType.Succeed, content);
	}
	//第一次特惠礼包
	public void VCShowFirstGift() {
		// Shows the header and the first-purchase panel, moves the old UI aside, and fills the
		// panel from the first list_firstgift entry.
		top.gameObject.SetActive(true);
		onegift.gameObject.SetActive(true);
		OldMainUI.transform.position = new Vector3(0, 20, 0);
		TopInit();
		FirstGiftInit();


	}
	private void FirstGiftInit() {
		// A zero amount hides the label's parent row, not just the label. The text is still
		// written afterwards.
		System.Action<OneGiftItem, GiftInfoModel> fillGift = (p, s) => {
			p.tname.text = s.Name;
			p.tprice.text = s.Price.ToString();
			p.tnowprice.text = s.NowPrice.ToString();
			if (s.Coin == 0) {
				p.tconin.transform.parent.gameObject.SetActive(false);
			}
			if (s.Diamond == 0) {
				p.tdiamonds.transform.parent.gameObject.SetActive(false);
			}
			if (s.Power == 0) {
				p.tfuel.transform.parent.gameObject.SetActive(false);
			}
			if (s.Spin == 0) {
				p.tspin.transform.parent.gameObject.SetActive(false);
			}
			p.tconin.text = s.Coin.ToString();
			p.tdiamonds.text = s.Diamond.ToString();
			p.tfuel.text = s.Power.ToString();
			p.tspin.text = s.Spin.ToString();
		};
		fillGift(onegift, OnTheRunDataLoader.Instance.list_firstgift[0]);
	}
	//购买第一次特惠礼包 通常是两种汽车之一
	public void VCBuyFirstGift() {
		GiftInfoModel mod = OnTheRunDataLoader.Instance.list_firstgift[0];
		if (mod.Type == 1) {
			if (OnTheRunTutorialManager.Instance.TutorialActive) {
				//弹窗提示:请先完成教程
				BaseShowWnd(showwnd, HelperEnum.ShowWndType.Course, string.Empty);
				return;
			}
			//这里购买汽车
			OnTheRunGameplay.CarId carid = (OnTheRunGameplay.CarId) System.Enum.Parse(typeof(OnTheRunGameplay.CarId), mod.UnlockCarId);
			UIGaragePage.instance.UnlockCarInternal(PriceData.CurrencyType.SecondCurrency, 0f, carid, false);
		}

		// Setting firstpay to 2 means VCShowOneGift and VCShowOneGift2_old no longer take the
		// first-gift branch, because both test for 0.
		PlayerPersistentData.Instance.firstpay = 2;
		PlayerPersistentData.Instance.totalpay += mod.NowPrice;
		PlayerPersistentData.Instance.coins += mod.Coin;
		PlayerPersistentData.Instance.diamonds += mod.Diamond;
		PlayerPersistentData.Instance.extraSpin += mod.Spin;
		OnTheRunFuelManager.Instance.Fuel += mod.Power;
		UGUIManager.instance.VCSetVipLevel();
		PlayerPersistentData.Instance.Save(true);

		TopInit();

		// Closes every shop window after the purchase; no success window is opened here.
		VCCloseShop();
	}
	//兑换码领取  优惠劵领取 游戏内随机两种特惠礼包弹窗  传isfirst = true即直接弹出限时礼包通用
	public void VCShowOneGift(bool isfirst = false) {
		//随机弹出
		int index = Random.Range(0, 2);
		// Random.Range with ints leaves out the upper bound, so index is 0 or 1 and picks one of
		// the two timed gifts. With isfirst set, a player whose firstpay is still 0 gets the
		// first-purchase gift instead.
		if (isfirst) {
			top.gameObject.SetActive(true);
			OldMainUI.transform.position = new Vector3(0, 20, 0);
			TopInit();
			if(PlayerPersistentData.Instance.firstpay == 0) {//判断是否首次  是：首次礼包
				VCShowFirstGift();
				return;
			}

			OneGiftInit(index);

		} else {
			// random is 0 to 4, and only 1 opens the popup, so it appears on about one call in
			// five.
			int random = Random.Range(0, 5);
			HelperCom.instance.VCPrint("====================random:" + random);
			if(random == 1) {//弹窗率为20%
				top.gameObject.SetActive(true);
				OldMainUI.transform.position = new Vector3(0, 20, 0);
				TopInit();
				OneGiftInit(index);
			}			
		}		
	}
	//商店中金币不够弹窗
	public void VCShowOneGift2() {
		// Always shows a timed gift, without the first-purchase check or the random chance.
		int index = Random.Range(0, 2);
		top.gameObject.SetActive(true);
		OldMainUI.transform.position = new Vector3(0, 20, 0);
		TopInit();	
		OneGiftInit(index);
	}
	private void VCShowOneGift2_old(UIButton button) {
		if (PlayerPersistentData.Instance.firstpay == 0) {
			VCShowFirstGift();
			return;
		}	
		//随机弹出
		int index = Random.Range(0, 2);
		top.gameObject.SetActive(true);
		OldMainUI.transform.position = new Vector3(0, 20, 0);
		TopInit();

		OneGiftInit(index);
	}
	public void VCShowOneGift3() {
		int index = Random.Range(0, 2);
		// Uses the top2 header and skips TopInit, so the currency texts are not refreshed here.
		top2.gameObject.SetActive(true);
		OldMainUI.transform.position = new Vector3(0, 20, 0);
		OneGiftInit(index);
	}
	//限时礼包 00 01 初始化
	private void OneGiftInit(int index = 0) {
		// Keeps the first two entries of list_giftinfo, which VCBuyOneGift later searches. The
		// catalog needs at least two entries.
		list_giftinfomod = new List<GiftInfoModel>();
		List<GiftInfoModel> list = OnTheRunDataLoader.Instance.list_giftinfo;
		list_giftinfomod.Add(list[0]);
		list_giftinfomod.Add(list[1]);

		System.Action<OneGiftItem, GiftInfoModel> fillGift = (p, s) => {
			p.tname.text = s.Name;
			p.tprice.text = s.Price.ToString();
			p.tnowprice.text = s.NowPrice.ToString();
			if(s.Coin == 0) {
				p.tconin.transform.parent.gameObject.SetActive(false);
			}
			if (s.Diamond == 0) {
				p.tdiamonds.transform.parent.gameObject.SetActive(false);
			}
			if (s.Power == 0) {
				p.tfuel.transform.parent.gameObject.SetActive(false);
			}
			if (s.Spin == 0) {
				p.tspin.transform.parent.gameObject.SetActive(false);
			}
			p.tconin.text = s.Coin.ToString();
			p.tdiamonds.text = s.Diamond.ToString();
			p.tfuel.text = s.Power.ToString();
			p.tspin.text = s.Spin.ToString();
		};
		// Index 0 fills panel one1 with the first gift; any other value fills one2 with the
		// second.
		if (index == 0) {
			one1.gameObject.SetActive(true);
			fillGift(one1, list_giftinfomod[0]);
		} else {
			one2.gameObject.SetActive(true);
			fillGift(one2, list_giftinfomod[1]);
		}

	}
	//购买限时礼包
	public void VCBuyOneGift(Text name) {
		HelperCom.instance.VCPrint(name.text);
		// Finds the gift by the name label on the panel. This works only after OneGiftInit has
		// built list_giftinfomod.
		GiftInfoModel mod = list_giftinfomod.Find(p => p.Name == name.text);
		//支付累加
		PlayerPersistentData.Instance.totalpay += mod.NowPrice;

		PlayerPersistentData.Instance.coins += mod.Coin;
		PlayerPersistentData.Instance.diamonds += mod.Diamond;
		PlayerPersistentData.Instance.extraSpin += mod.Spin;
		OnTheRunFuelManager.Instance.Fuel += mod.Power;
		UGUIManager.instance.VCSetVipLevel();
		PlayerPersistentData.Instance.Save(true);
		TopInit();

		string content = mod.Name;
		BaseShowWnd(showwnd, HelperEnum.ShowWndType.Succeed, content);
	}

	//鸣谢名单弹窗
	public void VCShowHint() {
		// Passes the localized "hint" text to the hint window's manager, which Start cached.
		string content = OnTheRunDataLoader.Instance.GetLocaleString("hint");
		hintm.VCShowHint(content);
	}

	private void VCShowMainToVip(UIButton button) {
		// When the wheel popup is in front and its state machine is at PressAnyButton, this
		// returns without opening the shop. In any other wheel state it starts leaving the wheel,
		// and the shop opens in the same frame while that coroutine runs.
		if(uiManager.FrontPopup != null && uiManager.FrontPopup.name.Equals("WheelPopup")) {
			//如果等于固定状态
			if (UIWheelPopup.instance.GetComponent<FiniteStateMachine>().State == OnTheRunGameplay.StateType.PressAnyButton) {
				return;
			} else {
				StartCoroutine(GoToNextPage());
			}		
		}
		top.SetActive(true);
		vipshop.SetActive(true);
		list_toggle[0].isOn = true;
		TopInit();
		GiftInit();
		OldMainUI.transform.position = new Vector3(0, 20, 0);

		// The first tab is selected, then the second, so the VIP gift tab ends up active;
		// VIPGiftInit then sets its buttons.
		list_toggle[1].isOn = true;
		VIPGiftInit();
	}

	public IEnumerator GoToNextPage() {		
		string nextPage = Manager<UIRoot>.Get().lastPageShown;
		string currentPage = uiManager.ActivePageName;		
		// The active page name is read, then replaced, so the exit is always reported as leaving
		// the wheel popup. The page to return to is the last page shown, and lastPageShown is then
		// reset to the start page.
		currentPage = "WheelPopup";

		Manager<UIRoot>.Get().lastPageShown = "StartPage";

		OnTheRunUITransitionManager.Instance.OnPageExiting(currentPage, nextPage);

		// Waits frame by frame until every enter/exit animation has finished. Only then is the
		// popup told to exit and popped.
		while (UIEnterExitAnimations.activeAnimationsCounter > 0) {
			yield return null;
		}
		
		Manager<UIManager>.Get().FrontPopup.SendMessage("OnExitWheelPopup");
		Manager<UIManager>.Get().PopPopup();
		
		OnTheRunUITransitionManager.Instance.OnPageChanged(nextPage, currentPage);
	}

	private void CloseSpin(UIButton button) {
		// Same wheel guard as VCShowMainToVip, but it only leaves the wheel and opens nothing.
		if (uiManager.FrontPopup != null && uiManager.FrontPopup.name.Equals("WheelPopup")) {
			//如果等于固定状态
			if (UIWheelPopup.instance.GetComponent<FiniteStateMachine>().State == OnTheRunGameplay.StateType.PressAnyButton) {
				return;
			} else {
				StartCoroutine(GoToNextPage());
			}
		}
	}

}
