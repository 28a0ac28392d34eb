/*
 * Unity component whose only state is a toggle key, defaulting to KeyCode.Menu.
 */
using UnityEngine;


public class LMConsole : MonoBehaviour
{

	public KeyCode toggleKey = KeyCode.Menu;
}//cls
