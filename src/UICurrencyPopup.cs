using UnityEngine;
using UnityEngine.UI;

//商店弹窗
public class UICurrencyPopup : MonoBehaviour {
	public enum ShopPopupTypes { Money, Diamonds, Fuel }

	//显示该类型
	public void SetType(ShopPopupTypes type) {
		GetComponent<Text>().text = type.ToString();
	}
}
