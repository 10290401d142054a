public class OnTheRunFuelManager {
	public static OnTheRunFuelManager Instance = new OnTheRunFuelManager();

	//能量存在玩家数据中
	public int Fuel {
		get { return PlayerPersistentData.Instance.fuel; }
		set { PlayerPersistentData.Instance.fuel = value; }
	}
}
