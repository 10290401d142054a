using UnityEngine;

public class FiniteStateMachine : MonoBehaviour {
	public OnTheRunGameplay.StateType State;
}
