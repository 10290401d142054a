// Unity引擎的替身(stand-in), 不是引擎本身: UnityEngine.UI 与 UnityEngine.Events 中游戏用到的成员
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events {
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent {
		private UnityAction calls;
		public void AddListener(UnityAction call) { calls += call; }
		public void Invoke() { if (calls != null) calls(); }
	}

	public class UnityEvent<T0> {
		private UnityAction<T0> calls;
		public void AddListener(UnityAction<T0> call) { calls += call; }
		public void Invoke(T0 arg0) { if (calls != null) calls(arg0); }
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Selectable : Component {
		public bool interactable = true;

		//事件系统的点击: 只在自身及所有父物体激活且可交互时送达
		public void Click() {
			if (interactable && gameObject.activeInHierarchy)
				OnClick();
		}

		protected virtual void OnClick() {
		}
	}

	public class Button : Selectable {
		public UnityEvent onClick = new UnityEvent();

		protected override void OnClick() {
			onClick.Invoke();
		}
	}

	public class Toggle : Selectable {
		public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();
		private ToggleGroup toggleGroup;
		private bool on;

		public ToggleGroup group {
			get { return toggleGroup; }
			set { toggleGroup = value; value.toggles.Add(this); }
		}

		public bool isOn {
			get { return on; }
			set {
				if (on == value)
					return;
				on = value;
				if (on && toggleGroup != null)
					toggleGroup.toggles.ForEach(t => { if (t != this) t.isOn = false; });
				onValueChanged.Invoke(on);
			}
		}

		protected override void OnClick() {
			isOn = true;
		}
	}

	public class ToggleGroup : Component {
		internal List<Toggle> toggles = new List<Toggle>();
	}
}
