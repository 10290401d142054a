//页面切换
public class OnTheRunUITransitionManager {
	public static OnTheRunUITransitionManager Instance = new OnTheRunUITransitionManager();

	public bool isInTransition;

	public void OnPageExiting(string currentPage, string nextPage) {
		isInTransition = true;
	}

	public void OnPageChanged(string nextPage, string currentPage) {
		isInTransition = false;
		Manager<UIManager>.Get().ActivePageName = nextPage;
	}
}
