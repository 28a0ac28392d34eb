/*
 * Message handed to controllers and states: an event type plus an optional character argument.
 */
using UnityEngine;


public class LMHControllerEvent
{
	public enum eControllerEventType
	{
		WalkFinished,
		PhysicsSleeping,
		AttackedBy,
		Hide,
		Dead,
		Respawn,
	};

	public eControllerEventType m_ControllerEventType;
	public LMHCharacter m_arg_Character;
}
