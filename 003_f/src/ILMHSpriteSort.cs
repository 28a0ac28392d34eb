using UnityEngine;

/// <summary>
/// Something the battle keeps in its sprite sort list (characters, background objects, missiles):
/// it can be depth-sorted against the others and hit-tested at a position.
/// </summary>
public interface ILMHSpriteSort {
	void ISS_ChangeDepth( int nDepth );
	int ISS_CompareSortPositionTo( ILMHSpriteSort compareObj );
	LMHBattle.eSpriteType ISS_GetSpriteType();
	bool ISS_IsIn_Bottom( Vector3 vecPos, float fCheckRadius );
	bool ISS_IsIn_Body( Vector3 vecPos, float fCheckRadius );
}
