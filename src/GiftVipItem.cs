using UnityEngine;
using UnityEngine.UI;

//VIP礼包item
public class GiftVipItem : MonoBehaviour {
	public Text tindex, tname, ttitle, tconin, tfuel, tspin;
}
