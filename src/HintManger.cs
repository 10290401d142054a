using UnityEngine;
using UnityEngine.UI;

//提示窗口
public class HintManger : MonoBehaviour {
	public void VCShowHint(string content) {
		gameObject.SetActive(true);
		GetComponentInChildren<Text>().text = content;
	}
}
