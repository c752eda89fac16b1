// Stand-in for the native share plug-in: no social network can be reached here, so it records and
// logs what was to be shared.
using UnityEngine;

public class ActivityView {

	public enum socialService { Facebook, Twitter }

	public enum UIActivityType { AssignToContact, AddToReadingList }

	// What the last share was handed: the service ("Facebook", "Twitter", or "share sheet"), the
	// bytes and the activities left off the sheet.
	public static string sharedTo;
	public static byte[] sharedData;
	public static UIActivityType[] excludedActivities;

	public static void ShareToService(string text, socialService service, byte[] data, uint length, string loginMessage, string url, System.Action done) {
		Record(service.ToString(), data, length, null);
	}

	public static void Share(string text, string title, byte[] data, uint length, UIActivityType[] excluded) {
		Record("share sheet", data, length, excluded);
	}

	static void Record(string to, byte[] data, uint length, UIActivityType[] excluded) {
		sharedTo = to;
		sharedData = data;
		excludedActivities = excluded;
		Debug.Log("Share to " + to + ": " + length + " bytes");
	}
}
