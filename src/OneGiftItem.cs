using UnityEngine;
using UnityEngine.UI;

//首次/限时礼包弹窗
public class OneGiftItem : MonoBehaviour {
	public Text tname, tprice, tnowprice, tconin, tdiamonds, tfuel, tspin;
}
