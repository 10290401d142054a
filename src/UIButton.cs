using UnityEngine;

//旧UI的按钮: 点击时把消息发给目标, 参数是按钮自己
public class UIButton : MonoBehaviour {
	public GameObject target;
	public string message;

	public void OnClick() {
		target.SendMessage(message, this);
	}
}
