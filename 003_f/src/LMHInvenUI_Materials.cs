/*
 * Drives the material slots of the enchant panel. Initialize zeroes the cost label and hides all
 * cells, and SetMaterialItems fills cells from a material list, totals the crystal cost and keeps
 * the list for MatItemInfoList. Clear empties the kept list. The list is kept by reference, so
 * Clear also empties the list the caller passed in.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHInvenUI_Materials : MonoBehaviour 
{
	public LMHInvenUI_Cell []	m_MaterialCells;
	public PAUILabel			m_Label_RequiredCrystal;

	/// <summary>
	/// Null until the first SetMaterialItems call, so MatItemInfoList can return null.
	/// </summary>
	private List<LMHInvenUI.MatItemInfo> m_matItemInfoList;

	public List<LMHInvenUI.MatItemInfo> MatItemInfoList
	{
		get { return m_matItemInfoList; }
	}

	public void Initialize()
	{
		// 요구 크리스탈 리셋
		setAmount_RequiredCrystal( 0 );
		
		// 재료셀 비상화 세팅
		foreach( LMHInvenUI_Cell itemCell in m_MaterialCells )
		{
			itemCell.SetEnable( false );
		}
	}

	public void Clear()
	{
		if( null != m_matItemInfoList ) {
			m_matItemInfoList.Clear();
		}
	}

	public void SetMaterialItems( List<LMHInvenUI.MatItemInfo> matItemInfoList )
	{
		// 요구 크리스탈 카운트
		ulong requiredCrystal = 0;
		
		// EnchantList의 모든 Item의 요구 크리스탈 합산
		Debug.Log( "Count of matterialList : " + matItemInfoList.Count );
		// Only writes debug output; it changes no state.
		foreach( LMHInvenUI.MatItemInfo matItemInfo in matItemInfoList )
		{
			Debug.Log( "realIndex = " + matItemInfo.realIndex + ", item_id = " + matItemInfo.matItem.item_id + ", amount = " + matItemInfo.matItem.item_amount );
		}
		for (int cellNo = 0; cellNo < m_MaterialCells.Length; cellNo++)
		{	
			// EnchantList를 넘어섰다면, EnchantCell을 Disable
			if( cellNo >= matItemInfoList.Count )
			{
				// Cells past the list end are hidden; materials beyond the cell count are ignored
				// and add no cost.
				m_MaterialCells[cellNo].SetEnable( false );
				continue;
			}
			// EnchantList의 아이템들을 초기화하는 루틴
			else
			{
				dranotra.ItemInfo itemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId( matItemInfoList[cellNo].matItem.item_id );
				if( null != itemInfo ) 
				{
					m_MaterialCells[cellNo].SetEnable( true );
					
					if( 10000 == itemInfo.name_id )
					{
						// Ids 10000 and 10002 add enchant_cost × amount: a cost of 20 with an
						// amount of 5 adds 100.
						m_MaterialCells[cellNo].Initialize( cellNo, itemInfo, matItemInfoList[cellNo].matItem.item_amount );
						
						// 값이 set되어 있다면,	
						if( true == itemInfo.enchant_costSpecified )
						{
							requiredCrystal += (itemInfo.enchant_cost * matItemInfoList[cellNo].matItem.item_amount );
						}
					}
					else if( 10002 == itemInfo.name_id )
					{
						m_MaterialCells[cellNo].Initialize( cellNo, itemInfo, matItemInfoList[cellNo].matItem.item_amount );
						
						// 값이 set되어 있다면,	
						if( true == itemInfo.enchant_costSpecified )
						{
							requiredCrystal += (itemInfo.enchant_cost * matItemInfoList[cellNo].matItem.item_amount );
						}
					}
					else if( itemInfo.name_id < 10000 ) // 10000번 이상은 모두 강화 재료
					{
						// Ids below 10000 add enchant_cost only once, with no amount factor, and
						// their cell shows no amount.
						m_MaterialCells[cellNo].SetEnable( true );
						m_MaterialCells[cellNo].Initialize( cellNo, itemInfo );
						
						// 값이 set되어 있다면,	
						if( true == itemInfo.enchant_costSpecified )
						{
							requiredCrystal += itemInfo.enchant_cost;
						}
					}

					// The remove control is shown for every material found in the inventory,
					// whatever its id.
					m_MaterialCells[cellNo].SetEnable_Remover( true );
				}
			}
		}
		
		// 현재 결과 크리스탈 표시
		setAmount_RequiredCrystal( requiredCrystal );

		m_matItemInfoList = matItemInfoList;
	}
	
	private void setAmount_RequiredCrystal( ulong amount )
	{
		// A zero cost is always shown plain, even with a zero balance ("0/0c"); otherwise the text
		// turns red when the balance is below the amount.
		if( 0 == amount || PAGameDataManager.instance.GetCurrentAccount().AccountCrystal >= amount )
		{
			m_Label_RequiredCrystal.text = string.Format( "{0}/{1}c", amount, PAGameDataManager.instance.GetCurrentAccount().AccountCrystal );
		}
		else
		{
			m_Label_RequiredCrystal.text = string.Format( "[FF0000]{0}[-]/[FF0000]{1}[-]c", amount, PAGameDataManager.instance.GetCurrentAccount().AccountCrystal );
		}
	}
}
