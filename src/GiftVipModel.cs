public class GiftVipModel {
	public int Id, Coin, Fuel, Spin, Price;
	public string Name, Title;
}
