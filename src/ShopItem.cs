using UnityEngine;
using UnityEngine.UI;

//钻石/金币商店item
public class ShopItem : MonoBehaviour {
	public Text tvalue, tprice;
}
