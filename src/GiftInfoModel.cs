public class GiftInfoModel {
	public int Id, Type, Coin, Diamond, Power, Spin;
	public string Name, UnlockCarId, CarTiele;
	public float Price, NowPrice;
}
