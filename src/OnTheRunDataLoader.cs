using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;

//StreamingAssets/data.json 中的各字典
public class OnTheRunDataLoader {
	public static OnTheRunDataLoader Instance = Load();

	public List<VipInfoModel> list_vipinfo;
	public List<GiftInfoModel> list_giftinfo;
	public List<GiftInfoModel> list_firstgift;
	public List<GiftVipModel> list_giftvip;
	public List<ShopItemModel> list_diamondsShop;
	public List<ShopItemModel> list_coinShop;
	public Dictionary<string, string> locale;

	public static OnTheRunDataLoader Load() {
		return JsonConvert.DeserializeObject<OnTheRunDataLoader>(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "data.json")));
	}

	public string GetLocaleString(string key) {
		return locale[key];
	}
}
