public class PriceData {
	//金币, 钻石
	public enum CurrencyType { FirstCurrency, SecondCurrency }
}
