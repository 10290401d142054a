using UnityEngine;
using UnityEngine.UI;

public class BaseUI : MonoBehaviour {
	//各类型的提示文字: 教程, 购买成功, 领取成功, 钻石不足
	private static readonly string[] messages = { "请先完成教程", "购买成功:", "领取成功:", "钻石不足" };

	//弹出提示窗口
	protected void BaseShowWnd(GameObject wnd, HelperEnum.ShowWndType type, string content) {
		wnd.SetActive(true);
		wnd.GetComponentInChildren<Text>().text = messages[(int)type] + content;
	}
}
