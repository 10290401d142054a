using System.Collections.Generic;
using UnityEngine;

//弹窗栈
public class UIManager : Manager<UIManager> {
	public List<GameObject> popups;
	public string ActivePageName;
	private List<GameObject> stack = new List<GameObject>();

	public GameObject FrontPopup {
		get { return stack.Count > 0 ? stack[stack.Count - 1] : null; }
	}

	public bool IsPopupInStack(string name) {
		return stack.Exists(p => p.name == name);
	}

	public void PushPopup(string name) {
		GameObject popup = popups.Find(p => p.name == name);
		popup.SetActive(true);
		stack.Add(popup);
	}

	public void PopPopup() {
		FrontPopup.SetActive(false);
		stack.RemoveAt(stack.Count - 1);
	}
}
