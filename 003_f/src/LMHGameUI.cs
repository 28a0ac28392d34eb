using UnityEngine;

/// <summary>
/// Base for each game-mode screen. The Prev and Next hooks receive the mode being left or entered
/// and do nothing unless overridden.
/// </summary>
public abstract class LMHGameUI : MonoBehaviour 
{
	/// <summary>
	/// 각각의 UI들이 초기화 될 때 사용된다.
	/// </summary>
	/// <param name="prevGameMode">Previous game mode.</param>
	public virtual void StartLMHGameUI_Prev(LMHSceneGame.eGameMode prevGameMode)
	{
	}
	
	/// <summary>
	/// 각각의 UI들이 끝날 때 사용된다.
	/// </summary>
	/// <param name="nextGameMode">Next game mode.</param>
	public virtual void StopLMHGameUI_Next(LMHSceneGame.eGameMode nextGameMode)
	{

	}

	/// <summary>
	/// Starts the LM HG ame UI.
	/// </summary>
	public abstract void StartLMHGameUI();

	/// <summary>
	/// Stops the LM HG ame UI.
	/// </summary>
	public abstract void StopLMHGameUI();

	/// <summary>
	/// Each screen handles the back button itself; the bool reports whether it was handled.
	/// </summary>
	public abstract bool OnBackButtonPressed();
};
