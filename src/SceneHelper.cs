/*
 * Joins a folder and a resource name with forward slashes, so ("prefabs", "x") gives "prefabs/x"
 * on every platform.
 */
using UnityEngine;
using System.IO;

public class SceneHelper: MonoBehaviour {

	protected SceneHelper() { }
	public static string StoriesBasePath = "prefabs";
	
	public static string CombineResourcePath(string folderName, string resourceName)
	{
		string tmp = Path.Combine(folderName, resourceName);		
		return tmp.Replace(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
	}
}
