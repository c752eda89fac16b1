using UnityEngine;


/// <summary>
/// The story scene ID.
/// </summary>
public enum StorySceneID {
	NONE,		// TO TEST IN SCENE
	OUTSIDE,	// IN GAME
	A_TUNNEL,	// TRAIN TUNNEL SCENE
	MAZE1,		// MAZE AR WITH TOYS
	MAZE2,		// ABSTRACT MAZE
	MAZE3, 		// MAYZE OF CARDS
	AR,			// APP AR AFTERMATH
	SOCIAL,		// BLANK SCENE
	LAST		// NO MORE SCENES
};

/// <summary>
/// App core controller -
/// CALLED FROM MENU TO SWITCH AR SCENES
/// </summary>
public interface ISampleAppUIView
{
	
	/// <summary>
	/// Loads the view.
	/// </summary>
	void LoadView();
	
	/// <summary>
	/// Unloads the view.
	/// </summary>
	void UnLoadView();

	/// <summary>
	/// Updates the UI.
	/// </summary>
	void UpdateUI(bool tf);
}
