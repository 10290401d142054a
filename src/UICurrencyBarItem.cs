using System.Collections;
using UnityEngine;
using UnityEngine.UI;

//旧UI的货币栏
public class UICurrencyBarItem : MonoBehaviour {
	public static UICurrencyBarItem instance;

	public UIManager uiManager;
	public GameObject interfaceSounds;
	public Text tcoin, tdiamond, tfuel;

	void Awake() {
		instance = this;
	}

	void Start() {
		uiManager = UIManager.instance;
	}

	//切换页面, 等动画结束, 打开该类型的商店弹窗
	public IEnumerator GoToNextPage(string page, UICurrencyPopup.ShopPopupTypes type) {
		string currentPage = uiManager.ActivePageName;
		OnTheRunUITransitionManager.Instance.OnPageExiting(currentPage, page);
		while (UIEnterExitAnimations.activeAnimationsCounter > 0) {
			yield return null;
		}
		uiManager.PushPopup(page);
		uiManager.FrontPopup.GetComponent<UICurrencyPopup>().SetType(type);
		OnTheRunUITransitionManager.Instance.OnPageChanged(page, currentPage);
	}
}
