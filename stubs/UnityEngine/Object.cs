// Unity引擎的替身(stand-in), 不是引擎本身: 物体、组件与协程, 只有游戏代码用到的成员
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject obj = (GameObject)original;
			GameObject copy = new GameObject(obj.name + "(Clone)");
			copy.transform.position = position;
			copy.SetActive(obj.activeSelf);
			obj.components.ForEach(c => { if (!(c is Transform)) copy.components.Add(c.CopyTo(copy)); });
			return copy;
		}

		//t秒引擎时间后离开场景
		public static void Destroy(Object obj, float t = 0) {
			Engine.Run(Engine.Remove((GameObject)obj, t));
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public void SetActive(bool value) {
			activeSelf = value;
		}

		//立即调用Awake, 下一帧前调用Start
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Engine.Call(c, "Awake", null);
			Engine.Run(Engine.StartNextFrame(c));
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return (T)components.Find(c => c is T);
		}

		//先自身, 再深度优先查找激活的子物体
		public T GetComponentInChildren<T>() where T : Component {
			T found = GetComponent<T>();
			foreach (Transform child in transform.children) {
				if (found == null && child.gameObject.activeSelf)
					found = child.gameObject.GetComponentInChildren<T>();
			}
			return found;
		}

		public void SendMessage(string methodName, object value = null) {
			bool received = false;
			components.ForEach(c => received |= Engine.Call(c, methodName, value));
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public T GetComponentInChildren<T>() where T : Component {
			return gameObject.GetComponentInChildren<T>();
		}

		internal Component CopyTo(GameObject obj) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = obj;
			return c;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
			}
		}
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine(IEnumerator routine) {
			Engine.Run(routine);
		}
	}
}
