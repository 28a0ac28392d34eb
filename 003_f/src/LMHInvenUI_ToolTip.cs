/*
 * Builds the text for an item tooltip and picks which side its balloon points from. Initialize
 * composes the text from the ItemInfo and its item-table row: experience for ids 10000 and 10002,
 * and damage range, enchant level and one condition stat for ids below 10000. A skill option line
 * is added when present, and the item name always comes first. UpdateToolTip_FromLeft and
 * UpdateToolTip_FromRight switch between the two balloon sprites. FromRight also moves the tooltip
 * left by 0.8 of the label width, which is measured after the text is set, so Initialize should
 * run first.
 */
using UnityEngine;

public class LMHInvenUI_ToolTip : MonoBehaviour 
{
	public UISprite []	m_Sprite_Balloon;
	public PAUILabel 	m_Label_ItemInfo;
	
	/// <summary>
	/// itemInfo must not be null, because its name_id is read at once.
	/// </summary>
	public void Initialize( dranotra.ItemInfo itemInfo )
	{
		string tempString = string.Empty;

		LMHDataTable_Item.LMHItemData itemData = LMHDataTableManager.Instance.ItemTable.GetItemData( itemInfo.name_id );

		// Without a table row, the tooltip shows only the item name followed by an empty line.
		if( null != itemData )
		{
			// 강화 확률 섹션
			if( itemInfo.name_id == 10000 )
			{
				// Experience is shown only when it is specified; otherwise the line stays empty.
				if( true == itemInfo.enchant_item_expSpecified )
				{
					tempString = string.Format( "{0} : {1}EXP", 
					                           PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "EnchantEXP" ), 
					                           itemInfo.enchant_item_exp );
				}
			}
			else if( itemInfo.name_id == 10002 )
			{
				// Id 10002 also shows the same skill-type text used for the option line below.
				if( true == itemInfo.enchant_item_expSpecified )
				{
					tempString = string.Format( "{0} : {1}EXP / {2} 레벨", 
					                           PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "EnchantEXP" ), 
					                           itemInfo.enchant_item_exp, PADataManager.Instance.GetText( PADataManager.PADataType.SkillText, "name_00700023" ) );
				}
			}
			else if( itemInfo.name_id < 10000 ) // 강화 가능
			{
				// The enchant level is appended in red only when it is specified and above 0:
				// damage 10–15 at level 3 gives "<text> : [10~15] [FF0000]+3".
				if( true == itemInfo.enchantment_levelSpecified )
				{
					if( itemInfo.enchantment_level > 0 )
					{
						tempString = string.Format( "{0} : [{1}~{2}] [FF0000]+{3}", 
						                           PADataManager.Instance.GetText( PADataManager.PADataType.SkillText, "name_00700020" ), 
						                           itemData.m_Dmg_min, itemData.m_Dmg_max, itemInfo.enchantment_level );
					}
					else
					{
						tempString = string.Format( "{0} : [{1}~{2}]", 
						                           PADataManager.Instance.GetText( PADataManager.PADataType.SkillText, "name_00700020" ), 
						                           itemData.m_Dmg_min, itemData.m_Dmg_max );
					}
				}
				else
				{
					tempString = string.Format( "{0} : [{1}~{2}]", 
					                           PADataManager.Instance.GetText( PADataManager.PADataType.SkillText, "name_00700020" ), 
					                           itemData.m_Dmg_min, itemData.m_Dmg_max );
				}
				
				// The condition kind comes from the base condition row, but the value comes from
				// the level-specific row when a level is specified. Absorb and AttackSpeed show a
				// value and MeleeCritical shows a probability; other kinds add nothing.
				switch( itemData.GetCondition().m_CONDITION )
				{
				case LMHDataDefine.eCondition.Absorb:
					if( true == itemInfo.enchantment_levelSpecified )
					{
						tempString = string.Format( "{0} / {1} : [0000FF]{2}[-]", 
							                       tempString, PADataManager.Instance.GetText( PADataManager.PADataType.SkillText, "name_00700010" ), 
							                       itemData.GetCondition(itemInfo.enchantment_level).m_CONDITION_VALUE );
					}
					else
					{
						tempString = string.Format( "{0} / {1} : [0000FF]{2}[-]", 
						                           tempString, PADataManager.Instance.GetText( PADataManager.PADataType.SkillText, "name_00700010" ), 
						                           itemData.GetCondition().m_CONDITION_VALUE );
					}
					break;

				case LMHDataDefine.eCondition.AttackSpeed:
					if( true == itemInfo.enchantment_levelSpecified )
					{
						tempString = string.Format( "{0} / {1} : [0000FF]{2}[-]", 
						                           tempString, PADataManager.Instance.GetText( PADataManager.PADataType.SkillText, "name_00700011" ), 
						                           itemData.GetCondition(itemInfo.enchantment_level).m_CONDITION_VALUE );
					}
					else
					{
						tempString = string.Format( "{0} / {1} : [0000FF]{2}[-]", 
						                           tempString, PADataManager.Instance.GetText( PADataManager.PADataType.SkillText, "name_00700011" ), 
						                           itemData.GetCondition().m_CONDITION_VALUE );
					}
					break;

				case LMHDataDefine.eCondition.MeleeCritical:
					if( true == itemInfo.enchantment_levelSpecified )
					{
						tempString = string.Format( "{0} / {1} : [0000FF]{2}[-]", 
						                           tempString, PADataManager.Instance.GetText( PADataManager.PADataType.SkillText, "name_00700012" ), 
						                           itemData.GetCondition(itemInfo.enchantment_level).m_CONDITION_PROB );
					}
					else
					{
						tempString = string.Format( "{0} / {1} : [0000FF]{2}[-]", 
						                           tempString, PADataManager.Instance.GetText( PADataManager.PADataType.SkillText, "name_00700012" ), 
						                           itemData.GetCondition().m_CONDITION_PROB );
					}
					break;
				}
			}

			// 옵션 코드
			if( true == itemInfo.option_codeSpecified )
			{
				// The skill line is added only when both the option code and the value are
				// specified and the skill row exists.
				if( itemInfo.option_code == dranotra.ItemInfo.eItemOptionCode.ITEM_OPTION_CODE_SKILL )
				{
					// 옵션 값
					if( true == itemInfo.option_valueSpecified )
					{
						uint skillID = itemInfo.option_value;

						LMHDataTable_Skill.LMHSkillData skillData = LMHDataTableManager.Instance.SkillTable.GetSkillData( skillID );
						if( null != skillData )
						{
							string skillTypeText = PADataManager.Instance.GetText( PADataManager.PADataType.SkillText, "name_00700023" );
							// The key is "SD" plus the group id padded to five digits: group 42
							// gives "SD00042".
							string groupText = PADataManager.Instance.GetText( PADataManager.PADataType.SkillText, string.Format("SD{0:00000}", skillData.m_GROUP_ID ) );
						
							// Placeholder 1 holds the group text, placeholder 2 the level and
							// placeholder 3 the skill type text, so the level appears after "Lv.".
							tempString = string.Format( "{0}\n{1} Lv.{2}를 {3}에 이식한다.\n(스킬 계열이 같으면 낮은 레벨은 무시)", 
							                           tempString, groupText, skillData.m_LEVEL, skillTypeText );
						}
					}
				}
			}
		}

		// The name line is always written, even when no detail text was built.
		this.m_Label_ItemInfo.text = string.Format("{0}\n{1}", PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetItemName(itemInfo), tempString );
	}

	public void UpdateToolTip_FromLeft()
	{
		// m_Sprite_Balloon needs two entries: index 0 for the left balloon and index 1 for the
		// right.
		m_Sprite_Balloon[0].gameObject.SetActive(true);
		m_Sprite_Balloon[1].gameObject.SetActive(false);
	}

	public void UpdateToolTip_FromRight()
	{
		m_Sprite_Balloon[0].gameObject.SetActive(false);
		m_Sprite_Balloon[1].gameObject.SetActive(true);

		// A label width of 200 moves x left by 160. FromLeft does not undo this, so repeated
		// FromRight calls keep moving the tooltip further left.
		this.transform.localPosition = new Vector3( this.transform.localPosition.x - m_Label_ItemInfo.width * 0.8f, 
		                                           this.transform.localPosition.y , 
		                                           this.transform.localPosition.z );
	}
}
