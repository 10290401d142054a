using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;

//玩家数据, 存于 persistentDataPath/player.json
public class PlayerPersistentData {
	private static readonly string path = Path.Combine(Application.persistentDataPath, "player.json");
	public static PlayerPersistentData Instance = Load();

	public int coins, diamonds, extraSpin, firstpay, fuel;
	public float totalpay;
	public string car1buy, car2buy, car3buy, car4buy;
	public DayBonusModel daybonusmodel;
	public List<OnTheRunGameplay.CarId> unlockedCars = new List<OnTheRunGameplay.CarId>();
	public int VipLevel { get; set; }

	[JsonIgnore] public int Coins { get { return coins; } set { coins = value; } }
	[JsonIgnore] public int Diamonds { get { return diamonds; } set { diamonds = value; } }
	[JsonIgnore] public float TotalPay { get { return totalpay; } set { totalpay = value; } }

	public static PlayerPersistentData Load() {
		return File.Exists(path) ? JsonConvert.DeserializeObject<PlayerPersistentData>(File.ReadAllText(path)) : new PlayerPersistentData();
	}

	public void Save(bool immediately) {
		File.WriteAllText(path, JsonConvert.SerializeObject(this, Formatting.Indented));
	}
}
