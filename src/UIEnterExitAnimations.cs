public class UIEnterExitAnimations {
	//正在播放的进出动画数
	public static int activeAnimationsCounter;
}
