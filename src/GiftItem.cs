using UnityEngine;
using UnityEngine.UI;

//特惠礼包item
public class GiftItem : MonoBehaviour {
	public Text tindex, tname, tcar, tcarid, tconin, tdiamonds, tfuel, tspin, tprice, toldprice, tnowprice;
}
