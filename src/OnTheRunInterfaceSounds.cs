using System.Collections.Generic;
using UnityEngine;

//界面音效
public class OnTheRunInterfaceSounds : MonoBehaviour {
	public enum InterfaceSoundsType { Click }

	public List<AudioClip> list_clip;

	void PlayGeneralInterfaceSound(InterfaceSoundsType type) {
		GetComponent<AudioSource>().PlayOneShot(list_clip[(int)type]);
	}
}
