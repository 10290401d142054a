public class HelperEnum {
	public enum ShowWndType { Course, Succeed, Get, Fail }
}
