using UnityEngine;

public class UIGaragePage : MonoBehaviour {
	public static UIGaragePage instance;

	void Awake() {
		instance = this;
	}

	//付款并解锁汽车
	public void UnlockCarInternal(PriceData.CurrencyType currency, float price, OnTheRunGameplay.CarId carId, bool showPopup) {
		PlayerPersistentData data = PlayerPersistentData.Instance;
		if (currency == PriceData.CurrencyType.FirstCurrency) {
			data.coins -= (int)price;
		} else {
			data.diamonds -= (int)price;
		}
		if (!data.unlockedCars.Contains(carId))
			data.unlockedCars.Add(carId);
	}
}
