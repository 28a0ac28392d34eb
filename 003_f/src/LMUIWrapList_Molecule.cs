/*
 * Base class for a row in LMUIWrapList; Initialize stores the owning list and optionally shows the
 * row's index in a label.
 */
using UnityEngine;

public class LMUIWrapList_Molecule : MonoBehaviour 
{
	public PAUILabel	m_Label_TestIndex;

	protected LMUIWrapList m_ownerWrapList;

	public virtual void Initialize(LMUIWrapList owner, int realIdx)
	{
		m_ownerWrapList = owner;

		if (m_Label_TestIndex != null)
		{
			m_Label_TestIndex.text = realIdx.ToString();
		}
	}

	public virtual void ClearMolecule()
	{
	}
}
