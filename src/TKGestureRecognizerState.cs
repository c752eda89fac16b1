/// <summary>
/// TK gesture recognizer state.
/// </summary>
public enum TKGestureRecognizerState
{
	Possible,
	Began,
	FailedOrEnded,
	RecognizedAndStillRecognizing,
	Recognized
};
