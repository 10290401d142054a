public class UIRoot : Manager<UIRoot> {
	public string lastPageShown = "StartPage";

	//旧UI货币栏显示玩家的金币, 钻石, 能量
	public void UpdateCurrenciesItem() {
		UICurrencyBarItem bar = UICurrencyBarItem.instance;
		bar.tcoin.text = PlayerPersistentData.Instance.Coins.ToString();
		bar.tdiamond.text = PlayerPersistentData.Instance.Diamonds.ToString();
		bar.tfuel.text = OnTheRunFuelManager.Instance.Fuel.ToString();
	}
}
