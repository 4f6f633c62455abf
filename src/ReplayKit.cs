// The game's wrapper of the device's screen recording (iOS ReplayKit).
public static class ReplayKit
{
	public static bool IsAvailableReplayKit()
	{
		return UnityEngine.Apple.ReplayKit.ReplayKit.APIAvailable;
	}

	public static void StartRec()
	{
		// Without the API, StartRec does nothing.
		if (IsAvailableReplayKit()) {
			UnityEngine.Apple.ReplayKit.ReplayKit.StartRecording();
		}
	}

	public static void StopRec(bool aKeep)
	{
		// This checks isRecording, not availability, so StopRec does nothing when no recording
		// runs; aKeep true opens the recording's preview, and false discards it.
		if (UnityEngine.Apple.ReplayKit.ReplayKit.isRecording) {
			UnityEngine.Apple.ReplayKit.ReplayKit.StopRecording();
			if (aKeep) {
				UnityEngine.Apple.ReplayKit.ReplayKit.Preview();
			} else {
				UnityEngine.Apple.ReplayKit.ReplayKit.Discard();
			}
		}
	}
}
