using UnityEngine;

//转盘弹窗
public class UIWheelPopup : MonoBehaviour {
	public static UIWheelPopup instance;

	void Awake() {
		instance = this;
	}

	//退出时状态机回到初始状态
	void OnExitWheelPopup() {
		GetComponent<FiniteStateMachine>().State = OnTheRunGameplay.StateType.Ready;
	}
}
