/*
 * One row of inventory cells. Initialize collects the LMHInvenUI_Cell components on direct
 * children, in child order, and records the row index; the setters then address cells by their
 * position in that list. A cell's list-wide index is the row index × the cells in the row + its
 * position. Selectability depends on the current game mode and, in Blacksmith enchant mode, on
 * whether the item is empty or is the equipped weapon. Until Initialize runs, the list is empty
 * and every setter returns early.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHInvenUI_Molecule : MonoBehaviour 
{
	/// <summary>
	/// Filled by Initialize, not from the inspector.
	/// </summary>
	[HideInInspector]
	public List<LMHInvenUI_Cell> m_ItemCellList = new List<LMHInvenUI_Cell>();

	private int m_realIndex;

	public int RealIndex
	{
		get { return m_realIndex; }
		// The setter also runs changeIndexLabel, which has an empty body; Initialize writes the
		// field directly without it.
		set 
		{ 
			m_realIndex = value;
			
			changeIndexLabel();
		}
	}

	public void Initialize( int molIdx )
	{
		LMHInvenUI_Cell curCell = null;
		
		if( null != m_ItemCellList ) {
			m_ItemCellList.Clear();
		}
		
		// Only direct children are scanned, and children without the component are skipped, so
		// positions count only cell children.
		for( int i = 0 ; i < this.gameObject.transform.childCount ; i++ )
		{	
			curCell = this.gameObject.transform.GetChild(i).GetComponent<LMHInvenUI_Cell>();	
			
			if( curCell != null )
			{
				m_ItemCellList.Add(curCell);
			}
		}

		m_realIndex = molIdx;
	}

	public void Clear()
	{
		// Each cell is cleared and then dropped from the list, so Initialize must run again before
		// the setters work.
		foreach( LMHInvenUI_Cell invenUICell in m_ItemCellList )
		{
			invenUICell.Clear();
		}
		
		if( null != m_ItemCellList ) {
			m_ItemCellList.Clear();
		}
	}
	
	public void SetItemCell( int cellIdx, dranotra.ItemInfo itemInfo )
	{
		// Indices at or past the cell count are ignored.
		if( cellIdx >= m_ItemCellList.Count ) return;

		// 해당 칸에 대한 셀 인덱스 클릭했을 때 리스트를 얻어오기 위해서 필요함.
		int realVal = m_realIndex * m_ItemCellList.Count + cellIdx;

		// Example: row 2 with 5 cells, position 3, gives index 13.
		m_ItemCellList[cellIdx].Initialize( realVal, itemInfo );
		
		if( LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.Blacksmith )
		{
			// While enchanting, empty items (name_id 0) and the weapon equipped for boss mode are
			// greyed out; every other case is selectable.
			if( LMHSubSceneGameUI.Instance.m_Blacksmith.CurSmithMode == LMHGameUI_Blacksmith.eSmithMode.Enchant )
			{
				// 어떤 아이템을 먹을까요?
				if( itemInfo.name_id == 0 ) // null == 텅빈 아이템
				{
					m_ItemCellList[cellIdx].SetSelectableVisual( false );
				}
				else if( itemInfo.item_id == LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId )
				{
					m_ItemCellList[cellIdx].SetSelectableVisual( false );
				}
				else
				{
					m_ItemCellList[cellIdx].SetSelectableVisual( true );
				}
			}
			else // 강화를 누르지 않은 상태
			{
				m_ItemCellList[cellIdx].SetSelectableVisual( true );
			}
		}
		else
		{
			m_ItemCellList[cellIdx].SetSelectableVisual( true );
		}
	}
	
	public void SetSupplyItemCell( int cellIdx, dranotra.ItemInfo itemInfo )
	{
		if( cellIdx >= m_ItemCellList.Count ) return;

		// 해당 칸에 대한 셀 인덱스 클릭했을 때 리스트를 얻어오기 위해서 필요함.
		int realVal = m_realIndex * m_ItemCellList.Count + cellIdx;

		m_ItemCellList[cellIdx].Initialize( realVal, itemInfo );
		
		// Supply cells are unselectable only while in BossModeReady.
		if( LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.BossModeReady )
		{
			m_ItemCellList[cellIdx].SetSelectableVisual( false );
		}
		else
		{
			m_ItemCellList[cellIdx].SetSelectableVisual( true );
		}
	}

	public void SetVisibleCell( int cellIdx, bool bVisible )
	{
		if( cellIdx >= m_ItemCellList.Count ) return;
		
		m_ItemCellList[cellIdx].SetEnable( bVisible );
	}
	
	public void SetEnchantModeCell( int cellIdx, bool bEnchantMode )
	{
		if( cellIdx >= m_ItemCellList.Count )return;
		
		m_ItemCellList[cellIdx].SetEnable_MaterailMenu( bEnchantMode );
	}

	/// <summary>
	/// Shows the first cellCount cells and hides the rest; 0 hides all of them, and a count above
	/// the list size shows all of them.
	/// </summary>
	public void ControllVisibility( int cellCount )
	{
		int cellIdx = 0;
		foreach( LMHInvenUI_Cell cell in m_ItemCellList )
		{
			if( cellIdx < cellCount ) cell.SetEnable( true );
			else cell.SetEnable( false );

			cellIdx++;
		}
	}

	//! SUB
	private void changeIndexLabel()
	{
	
	}
};
