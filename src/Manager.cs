using UnityEngine;

public class Manager<T> : MonoBehaviour where T : Manager<T> {
	public static T instance;

	void Awake() {
		instance = (T)this;
	}

	public static T Get() {
		return instance;
	}
}
