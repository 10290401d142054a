using UnityEngine;

public class HelperCom : MonoBehaviour {
	public static HelperCom instance;

	void Awake() {
		instance = this;
	}

	public void VCPrint(string msg) {
		Debug.Log(msg);
	}
}
