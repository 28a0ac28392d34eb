/*
 * Recycles a fixed set of child rows inside a scrolled panel so a long list can be shown with few
 * objects. initialize lays the children out downward at m_MoleculeHeight spacing and fills each
 * one through updateItem. Update then moves any row that drifts more than half the rows' total
 * height from the panel centre by that total height to the other end and refills it. Subclasses
 * supply content by overriding updateItem, and m_minIndex/m_maxIndex limit which slots a row may
 * be moved to.
 */
using UnityEngine;
using System.Collections.Generic;

///==================================================
///  이 친구는 UIWrapContent 와 아무런 관계가 없는!!!!!!!!
///  패널 안에 들어 있는 리스트
///==================================================
public class LMUIWrapList : MonoBehaviour 
{
	public UIPanel m_ParentPanel;
	public int m_MoleculeHeight = 133;
	public float m_OriginalStartYPos;
	
	protected bool m_bInitialized;
	protected List<LMUIWrapList_Molecule> m_childMolecules;
	protected int m_topMolRealIndex;
	/// <summary>
	/// m_maxIndex starts at 0. When the two bounds are equal, updateContent applies no bound at
	/// all.
	/// </summary>
	protected int m_minIndex = -24;
	protected int m_maxIndex;
	
	protected void initialize()
	{
		if (m_childMolecules != null)
		{
			for (int i=0; i<m_childMolecules.Count; ++i)
			{
				// Lets each old row release its content before the list is rebuilt from the
				// current children.
				m_childMolecules[i].ClearMolecule();
			}
			
			m_childMolecules.Clear();
		}
		
		m_childMolecules = new List<LMUIWrapList_Molecule>();
		for (int i=0; i<gameObject.transform.childCount; ++i)
		{
			LMUIWrapList_Molecule mol = gameObject.transform.GetChild(i).GetComponent<LMUIWrapList_Molecule>();
			
			if (mol != null)
			{
				m_childMolecules.Add(mol);
			}
		}
		
		m_topMolRealIndex = 0;
		float yPos;
		for (int i=0; i<m_childMolecules.Count; ++i)
		{
			// For example, with start 0 and height 133, rows sit at 0, -133 and -266.
			yPos = m_OriginalStartYPos - m_MoleculeHeight * i;
			m_childMolecules[i].transform.localPosition = new Vector3(0f, yPos, 0f);
		}
		
		if (m_ParentPanel != null) m_ParentPanel.transform.GetComponent<UIScrollView>().ResetPosition();
		
		for (int i=0; i<m_childMolecules.Count; ++i)
		{
			m_childMolecules[i].gameObject.SetActive(false);
		}
		
		// Needs at least one child row, since a count of zero makes this modulo throw. The wrap
		// arithmetic maps a nonzero top index onto child order.
		int roopStartIndex = m_topMolRealIndex % m_childMolecules.Count;
		int itemIndex = 0;
		for (int i=0; i<m_childMolecules.Count; ++i)
		{
			if (roopStartIndex + i < m_childMolecules.Count)
				itemIndex = roopStartIndex + i;
			else
				itemIndex = roopStartIndex + i - m_childMolecules.Count;
			
			updateItem(m_childMolecules[itemIndex], i, m_topMolRealIndex + i);
		}
		
		if (m_ParentPanel != null) m_ParentPanel.transform.GetComponent<UIScrollView>().ResetPosition();
		
		m_bInitialized = true;
	}
	
	protected void clear()
	{
		m_bInitialized = false;
		
		if (m_childMolecules != null)
		{
			m_childMolecules.Clear();
			m_childMolecules = null;
		}
	}

	/// <summary>
	/// Leaves m_bInitialized true whatever it was before; no rows are refilled.
	/// </summary>
	public void Refresh()
	{
		m_bInitialized = false;
		m_bInitialized = true;
	}
	
	void Update()
	{
		if (m_bInitialized)
		{
			updateContent();
		}
	}
	
	protected void updateContent()
	{
		if (m_ParentPanel == null) return;
		// Half the rows' total height. For example, 6 rows of 133 give 399, and a wrapped row
		// jumps 798.
		float minY = (m_MoleculeHeight * m_childMolecules.Count) * 0.5f;
		Vector3[] parentCorners = m_ParentPanel.worldCorners;
		
		for (int i=0; i<4; ++i)
		{
			Vector3 v = parentCorners[i];
			// Converts the panel corners into this list's local space so they compare with the
			// rows' localPosition values.
			v = transform.InverseTransformPoint(v);
			parentCorners[i] = v;
		}
		
		Vector3 center = Vector3.Lerp(parentCorners[0], parentCorners[2], 0.5f);
		float totalHeight = minY * 2f;
		
		for (int i=0; i<m_childMolecules.Count; ++i)
		{
			Transform t = m_childMolecules[i].transform;
			float localCenterYPos = t.localPosition.y - center.y;
			
			if (localCenterYPos < -minY)
			{
				Vector3 pos = t.localPosition;
				pos.y += totalHeight;

				localCenterYPos = pos.y - center.y;

				// Slot from position: y = -266 with height 133 gives -2, and Mathf.Abs passes 2 to
				// updateItem as the real index.
				int index = Mathf.RoundToInt(pos.y / m_MoleculeHeight);

				if (m_minIndex == m_maxIndex || (m_minIndex <= index && index <= m_maxIndex))
				{
					t.localPosition = pos;
					updateItem(m_childMolecules[i], i, Mathf.Abs(index));
					// A row moved up to the top lowers the top index by one; the branch below
					// raises it when a row moves down.
					m_topMolRealIndex--;
				}
			}
			else if (localCenterYPos > minY)
			{
				Vector3 pos = t.localPosition;
				pos.y -= totalHeight;
				
				localCenterYPos = pos.y - center.y;

				int index = Mathf.RoundToInt(pos.y / m_MoleculeHeight);

				if (m_minIndex == m_maxIndex || (m_minIndex <= index && index <= m_maxIndex))
				{
					t.localPosition = pos;

					updateItem(m_childMolecules[i], i, Mathf.Abs(index));
					m_topMolRealIndex++;
				}
			}
		}
	}
	
	//override interface
	protected virtual void updateItem(LMUIWrapList_Molecule mol, int index, int realIdx)
	{
	}
}
