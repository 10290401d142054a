public class OnTheRunGameplay {
	public enum CarId { Sedan, Sport, Muscle, Truck, Police }

	//转盘先处于Ready
	public enum StateType { Ready, PressAnyButton }
}
