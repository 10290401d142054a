using UnityEngine;
using UnityEngine.UI;

//商店弹窗
public class UICurrencyPopup : MonoBehaviour {
	public enum ShopPopupTypes { Money, Diamonds, Fuel }

	public ShopPopupTypes type;

	public void SetType(ShopPopupTypes shopType) {
		type = shopType;
		GetComponent<Text>().text = shopType.ToString();
	}
}
