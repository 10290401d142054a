public class ShopItemModel {
	public int Value;
	public float Price;
}
