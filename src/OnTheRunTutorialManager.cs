public class OnTheRunTutorialManager {
	public static OnTheRunTutorialManager Instance = new OnTheRunTutorialManager();

	public bool TutorialActive;
}
