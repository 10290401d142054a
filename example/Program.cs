using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

//示例: 代替Unity搭场景, 跑帧循环, 把命令变成点击
public class Program {
	public static Dictionary<string, UnityAction> clicks = new Dictionary<string, UnityAction>();
	const float frame = 0.1f;

	static void Main() {
		Load();
		string line;
		while ((line = Console.ReadLine()) != null) {
			Run(line.Trim());
		}
	}

	//一行命令: 按钮名, popup NAME, wait SECONDS, show
	public static void Run(string line) {
		string[] words = line.Split(' ');
		if (words[0] == "popup") {
			UIManager.instance.PushPopup(words[1]);
		} else if (words[0] == "wait") {
			for (int i = (int)Math.Round(float.Parse(words[1]) / frame); i > 0; i--)
				Engine.Update(frame);
		} else if (words[0] == "show") {
			Engine.objects.FindAll(o => o.transform.parent == null).ForEach(o => Show(o, ""));
		} else if (clicks.ContainsKey(words[0])) {
			clicks[words[0]]();
		} else if (line != "") {
			Console.WriteLine("unknown command: " + line);
		}
	}

	static void Show(GameObject obj, string indent) {
		if (!obj.activeSelf)
			return;
		Text text = obj.GetComponent<Text>();
		Button button = obj.GetComponent<Button>();
		Console.WriteLine(indent + obj.name + (text != null ? ": " + text.text : "")
			+ (obj.transform.position.Equals(Vector3.zero) ? "" : " " + obj.transform.position)
			+ (button != null && !button.interactable ? " (disabled)" : ""));
		obj.transform.children.ForEach(c => Show(c.gameObject, indent + "  "));
	}

	static GameObject Obj(string name, GameObject parent) {
		GameObject obj = new GameObject(name);
		if (parent != null)
			obj.transform.parent = parent.transform;
		return obj;
	}

	static Text Txt(string name, GameObject parent) {
		return Obj(name, parent).AddComponent<Text>();
	}

	static void Btn(string name, GameObject parent, UnityAction action, string command = null) {
		Button button = Obj(name, parent).AddComponent<Button>();
		button.onClick.AddListener(action);
		clicks[command ?? name] = button.Click;
	}

	//一个视图: 每个Text字段一个子物体(inIcons: 各自放在图标下), 按钮在视图里
	static T View<T>(string name, GameObject parent, Action<T> buy, bool inIcons = false) where T : Component, new() {
		GameObject obj = Obj(name, parent);
		T view = obj.AddComponent<T>();
		foreach (var field in typeof(T).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
			field.SetValue(view, Txt(field.Name, inIcons ? Obj(field.Name + "_icon", obj) : obj));
		Btn("buy", obj, () => buy(view), name);
		return view;
	}

	static List<T> Views<T>(string field, GameObject parent, int count, Action<T> buy) where T : Component, new() {
		List<T> list = new List<T>();
		for (int i = 0; i < count; i++)
			list.Add(View(field + "[" + i + "]", parent, buy));
		return list;
	}

	//场景: 新UI, 旧UI, 弹窗, 然后跑一帧
	public static void Load() {
		Engine.Clear();
		clicks.Clear();
		OnTheRunDataLoader data = OnTheRunDataLoader.Instance;

		GameObject canvas = Obj("Canvas", null);
		UGUIManager ui = canvas.AddComponent<UGUIManager>();
		canvas.AddComponent<HelperCom>();
		ui.top = Obj("top", canvas);
		ui.tdiamond = Txt("tdiamond", ui.top);
		ui.tvip = Txt("tvip", ui.top);
		ui.tcoin = Txt("tcoin", ui.top);
		ui.tpower = Txt("tpower", ui.top);
		ui.list_fuel = new List<GameObject>();
		for (int i = 0; i < 4; i++)
			ui.list_fuel.Add(Obj("fuel" + i, ui.top));
		ui.top2 = Obj("top2", canvas);

		ui.vipshop = Obj("vipshop", canvas);
		ToggleGroup tabs = ui.vipshop.AddComponent<ToggleGroup>();
		GameObject gifts = Obj("gifts", ui.vipshop);
		ui.giftview = Obj("giftview", ui.vipshop);
		GameObject diamonds = Obj("diamonds", ui.vipshop);
		GameObject coins = Obj("coins", ui.vipshop);
		ui.list_toggle = new List<Toggle>();
		foreach (GameObject panel in new[] { gifts, ui.giftview, diamonds, coins }) {
			panel.SetActive(false);
			string name = "list_toggle[" + ui.list_toggle.Count + "]";
			Toggle tab = Obj(name, ui.vipshop).AddComponent<Toggle>();
			tab.group = tabs;
			tab.onValueChanged.AddListener(panel.SetActive);
			clicks[name] = tab.Click;
			ui.list_toggle.Add(tab);
		}
		ui.list_toggle[1].onValueChanged.AddListener(on => ui.VCVIPGiftShow());
		ui.list_toggle[2].onValueChanged.AddListener(on => ui.VCDiamondsInit());
		ui.list_toggle[3].onValueChanged.AddListener(on => ui.VCCoinInit());
		ui.list_gift = Views<GiftItem>("list_gift", gifts, data.list_giftinfo.Count, v => ui.VCBuyGift(v.tindex));
		ui.list_giftvipitem = Views<GiftVipItem>("list_giftvipitem", ui.giftview, data.list_giftvip.Count, v => ui.VCBuyVIPGift(v.tindex));
		ui.list_diamondsItem = Views<ShopItem>("list_diamondsItem", diamonds, data.list_diamondsShop.Count, v => ui.VCBuyDiamonds(v.tprice));
		ui.list_coinItem = Views<ShopItem>("list_coinItem", coins, data.list_coinShop.Count, v => ui.VCBuyCoin(v.tprice));

		ui.onegift = View<OneGiftItem>("onegift", canvas, v => ui.VCBuyFirstGift(), true);
		ui.one1 = View<OneGiftItem>("one1", canvas, v => ui.VCBuyOneGift(v.tname), true);
		ui.one2 = View<OneGiftItem>("one2", canvas, v => ui.VCBuyOneGift(v.tname), true);
		ui.showwnd = Txt("showwnd", canvas).gameObject;
		ui.hintwnd = Obj("hintwnd", canvas);
		ui.hintwnd.AddComponent<HintManger>();
		ui.hintwnd.AddComponent<Text>();
		ui.list_objwnd = new List<GameObject> { ui.top, ui.top2, ui.vipshop, ui.onegift.gameObject, ui.one1.gameObject, ui.one2.gameObject, ui.showwnd, ui.hintwnd };
		ui.list_objwnd.ForEach(w => w.SetActive(false));

		//提示图片是预制体, 不在场景中
		GameObject tip = Obj("tippic", null);
		tip.AddComponent<Text>().text = "提示";
		Engine.objects.Remove(tip);
		ui.list_tippic = new List<GameObject> { tip };

		GameObject buttons = Obj("buttons", canvas);
		Btn("VCCloseShop", buttons, ui.VCCloseShop);
		Btn("VCShowCoin", buttons, ui.VCShowCoin);
		Btn("VCShowDiamond", buttons, ui.VCShowDiamond);
		Btn("VCShowFuel", buttons, ui.VCShowFuel);
		Btn("VCShowHint", buttons, ui.VCShowHint);
		Btn("VCShowFirstGift", buttons, ui.VCShowFirstGift);
		Btn("VCShowOneGift(true)", buttons, () => ui.VCShowOneGift(true));
		Btn("VCShowOneGift(false)", buttons, () => ui.VCShowOneGift(false));
		Btn("VCShowOneGift2", buttons, ui.VCShowOneGift2);
		Btn("VCShowOneGift3", buttons, ui.VCShowOneGift3);
		Btn("VCShowTipPic(0)", buttons, () => ui.VCShowTipPic(ui.list_tippic[0]));

		//旧UI: 货币栏, 音效, UIButton
		ui.OldMainUI = Obj("OldMainUI", null);
		UICurrencyBarItem bar = Obj("currencybar", ui.OldMainUI).AddComponent<UICurrencyBarItem>();
		bar.tcoin = Txt("tcoin", bar.gameObject);
		bar.tdiamond = Txt("tdiamond", bar.gameObject);
		bar.tfuel = Txt("tfuel", bar.gameObject);
		bar.interfaceSounds = Obj("interfaceSounds", ui.OldMainUI);
		bar.interfaceSounds.AddComponent<AudioSource>();
		bar.interfaceSounds.AddComponent<OnTheRunInterfaceSounds>().list_clip = new List<AudioClip> { new AudioClip { name = "click" } };
		foreach (string message in new[] { "VCShowVipShop", "VCShowMainToVip", "CloseSpin", "VCShowOneGift2_old" }) {
			UIButton button = Obj(message, ui.OldMainUI).AddComponent<UIButton>();
			button.target = canvas;
			button.message = message;
			clicks[message] = button.OnClick;
		}

		GameObject managers = Obj("UIManager", null);
		managers.AddComponent<UIRoot>();
		managers.AddComponent<UIGaragePage>();
		GameObject wheel = Obj("WheelPopup", managers);
		wheel.AddComponent<UIWheelPopup>();
		wheel.AddComponent<FiniteStateMachine>();
		GameObject currency = Obj("CurrencyPopup", managers);
		currency.AddComponent<UICurrencyPopup>();
		currency.AddComponent<Text>();
		UIManager uiManager = managers.AddComponent<UIManager>();
		uiManager.popups = new List<GameObject> { wheel, currency, Obj("NoMoreSpinsPopup", managers) };
		uiManager.popups.ForEach(p => p.SetActive(false));
		Engine.Update(frame);
	}
}
