/*
 * Fills one inventory slot's widgets from a dranotra.ItemInfo record and then adjusts them as the
 * player acts on the slot. Initialize stores the index, item and id, then sets in turn the icon,
 * equipped and lock markers, count or enchant badge, property icon, name, option text, exp gauge,
 * exp label and lock button. It reads the boss-mode equipped weapon id, the item and skill data
 * tables and localized text along the way. Later calls show or hide groups of widgets, tint the
 * slot, or preview material exp on a second gauge; both gauges place exp inside the enchant step
 * range from getPickExps.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LMHInvenUI_Cell : MonoBehaviour
{
	public UISprite					m_ItemIcon;
	public PAUILabel				m_Label_ItemCount;
	public PAUILabel				m_Label_EnchantLevel;

	public UISprite					m_Sprite_FrameCover;
	public UISprite					m_Sprite_Magic;
	public UISprite					m_Sprite_Property;
	public UISprite					m_Sprite_Selected;
	public UISprite					m_Sprite_Equiped;
	public PAUILabel				m_Label_ItemName;
	public PAUILabel				m_Label_ItemOption;
	public UIProgressBar			m_ProgressBar;
	public PAUILabel				m_Label_Exp;
	public UIProgressBar			m_PrevProgressBar;
	public GameObject     			m_GO_AddRemove_0;

	public UISprite					m_Sprite_LockIcon;
	public UISprite					m_Sprite_LockButton;
	public PAUILabel				m_Label_Test;

	/// <summary>
	/// Holds the record passed to the last Initialize; the ItemInfo property exposes that same
	/// reference.
	/// </summary>
	private dranotra.ItemInfo	m_itemInfo	= null;
	private ulong					m_itemId	= 0;
	/// <summary>
	/// Falls back to INVEN_EQUIPMENT when the record leaves inventory_type unspecified.
	/// </summary>
	private dranotra.ItemInfo.eInventoryType					m_itemType	= dranotra.ItemInfo.eInventoryType.INVEN_EQUIPMENT;
	/// <summary>
	/// Stays -1 until Initialize runs, and SetEnable(false) sets it back to -1.
	/// </summary>
	private int						m_realIndex	= -1;

	public int RealIndex
	{
		get { return m_realIndex; }
	}

	public dranotra.ItemInfo ItemInfo
	{
		get { return m_itemInfo; }
	}

	public ulong ItemId
	{
		get { return m_itemId; }
	}

	public dranotra.ItemInfo.eInventoryType ItemType
	{
		get { return m_itemType; }
	}

	/// <summary>
	/// itemInfo must not be null, because its fields are read at once. Each widget is null-checked,
	/// so a prefab may leave any of them unassigned. The boss-mode ready UI singleton is read
	/// whenever the equipped or lock sprite exists, or the item name label exists and the game mode
	/// is BossModeReady.
	/// </summary>
	public void Initialize( int realIdx, dranotra.ItemInfo itemInfo)
	{
		m_realIndex = realIdx;
		m_itemInfo	= itemInfo;
		m_itemId  = itemInfo.item_id;

		// When present, the test label shows the slot's real index.
		if( m_Label_Test != null )
		{
			m_Label_Test.gameObject.SetActive( true );
			m_Label_Test.text	= m_realIndex.ToString();
		}

		// Only m_itemType gets the equipment fallback. The badge branch below treats an
		// unspecified type as its own case and hides the badges.
		if( itemInfo.inventory_typeSpecified)
			m_itemType = itemInfo.inventory_type;
		else
			m_itemType = dranotra.ItemInfo.eInventoryType.INVEN_EQUIPMENT;


		if ( m_Sprite_Equiped != null)
		{
			// The item counts as equipped when its id equals the equipped weapon id held by the
			// boss-mode ready screen.
			if( m_itemId ==  LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId)
				m_Sprite_Equiped.gameObject.SetActive( true );
			else
				m_Sprite_Equiped.gameObject.SetActive( false );
		}

		if( m_Sprite_LockIcon != null )
		{
			// The equipped weapon never shows the lock icon. Any other item shows it only when
			// is_lock is both specified and true.
			if( m_itemId == LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId )
                m_Sprite_LockIcon.gameObject.SetActive( false );
			else
			{
				if( itemInfo.is_lockSpecified )
				{
					if( itemInfo.is_lock )
						m_Sprite_LockIcon.gameObject.SetActive( true );
					else
						m_Sprite_LockIcon.gameObject.SetActive( false );
				}
				else
					m_Sprite_LockIcon.gameObject.SetActive( false );
			}
		}
		


		if(m_ItemIcon != null)
		{
			m_ItemIcon.gameObject.SetActive(true);
			// The sprite name is built from name_id; for example, name_id 205 gives
			// "sp_Itemicon_205".
			m_ItemIcon.spriteName = string.Format("sp_Itemicon_{0}", itemInfo.name_id);
		}

		// There are three display branches: equipment, supply and unspecified type. A type that is
		// specified but is neither equipment nor supply leaves these badges as an earlier
		// Initialize left them.
		if( itemInfo.inventory_typeSpecified )
        {
            if (itemInfo.inventory_type == dranotra.ItemInfo.eInventoryType.INVEN_EQUIPMENT)
            {
                if( m_Label_ItemCount != null )
                    m_Label_ItemCount.gameObject.SetActive( false );

                if( m_Label_EnchantLevel != null )
                {
                    // The enchant badge shows only when enchant_item_exp is specified and
                    // enchantment_level is nonzero; for example, level 3 shows "+3".
                    if( itemInfo.enchant_item_expSpecified )
                    {
                        if( itemInfo.enchantment_level == 0 )
                            m_Label_EnchantLevel.gameObject.SetActive( false );
                        else
                        {
                            m_Label_EnchantLevel.gameObject.SetActive(true);
                            setEnchantLevel(itemInfo.enchantment_level);
                        }
                    }
                    else
                        m_Label_EnchantLevel.gameObject.SetActive(false);
                }
                    

                if( m_Sprite_Magic != null )
                {
                    if( itemInfo.option_codeSpecified )
                    {
                        // The magic sprite appears only for items whose option code is the skill
                        // option.
                        if( itemInfo.option_code == dranotra.ItemInfo.eItemOptionCode.ITEM_OPTION_CODE_SKILL )
                            m_Sprite_Magic.gameObject.SetActive(true);
                        else
                            m_Sprite_Magic.gameObject.SetActive(false);
                    }
                    else
                        m_Sprite_Magic.gameObject.SetActive(false);
                }
			
				if (m_Sprite_Property != null)
                {
                    // The property sprite is hidden first. It reappears only for the Absorb,
                    // AttackSpeed or MeleeCritical conditions, and stays hidden when there is no
                    // table entry, no condition, or any other condition.
                    m_Sprite_Property.gameObject.SetActive(false);

                    LMHDataTable_Item.LMHItemData propertyItemData = LMHDataTableManager.Instance.ItemTable.GetItemData( itemInfo.name_id );
                    if( propertyItemData != null )
                    {
                        LMHDataDefine.cConditionData conditionData = propertyItemData.GetCondition();
                        if( conditionData != null )
                        {
                            switch( conditionData.m_CONDITION )
                            {
                            case LMHDataDefine.eCondition.Absorb:
                                m_Sprite_Property.gameObject.SetActive(true);
                                m_Sprite_Property.spriteName   = "sp_PropertyIcon_Absorb";
                                break;

                            case LMHDataDefine.eCondition.AttackSpeed:
                                m_Sprite_Property.gameObject.SetActive(true);
                                m_Sprite_Property.spriteName   = "sp_PropertyIcon_AttackSpeed";
                                break;

                            case LMHDataDefine.eCondition.MeleeCritical:
                                m_Sprite_Property.gameObject.SetActive(true);
                                m_Sprite_Property.spriteName   = "sp_PropertyIcon_MeleeCritical";
                                break;
                            }
                        }
                    }
				}//if( m_Sprite_Property != null )
            }
            else if(itemInfo.inventory_type == dranotra.ItemInfo.eInventoryType.INVEN_SUPPLY)
            {					
                // Supply items show their amount as the count and hide the equipment-only badges.
                if( m_Label_ItemCount != null )
                {
                    m_Label_ItemCount.gameObject.SetActive(true);
                    m_Label_ItemCount.text = itemInfo.amount.ToString();
                }
				if( m_Label_EnchantLevel != null )
					m_Label_EnchantLevel.gameObject.SetActive(false);
				if( m_Sprite_Magic != null )
					m_Sprite_Magic.gameObject.SetActive(false);
                if( m_Sprite_Property != null )
                    m_Sprite_Property.gameObject.SetActive(false);
            }
		}
		else
		{
			// With no inventory type, the count, enchant, magic and property widgets are all
			// hidden.
			if( m_Label_ItemCount != null )
				m_Label_ItemCount.gameObject.SetActive(false);
			if( m_Label_EnchantLevel != null )
				m_Label_EnchantLevel.gameObject.SetActive(false);
			if( m_Sprite_Magic != null )
				m_Sprite_Magic.gameObject.SetActive(false);
            if( m_Sprite_Property != null )
				m_Sprite_Property.gameObject.SetActive(false);
		}

		if(m_Label_ItemName != null)
		{
			m_Label_ItemName.gameObject.SetActive(true);
			// The display name comes from the current account's inventory, which builds it from
			// the record.
			string itemName = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetItemName( itemInfo );
			
			// The equip suffix is added only in Blacksmith, NewBlacksmith, or BossModeReady while
			// its menu is in popup mode. It is also added only when the item is the equipped
			// weapon; the result reads "name(text)".
			if( (LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.Blacksmith ) ||
				(LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.NewBlacksmith) ||
				( (LMHSceneGame.Instance.CurrentGameMode == LMHSceneGame.eGameMode.BossModeReady ) &&
				  ( LMHSubSceneGameUI.Instance.m_BossModeReady.CurrentBossReadyMode == LMHGameUI_BossModeReady.eBossReadyMenuMode.MenuMode_PopUp )
				) )
			{
				if( m_itemId ==  LMHSubSceneGameUI.Instance.m_BossModeReady.EquipedWeaponId )
					itemName	= string.Format("{0}({1})", itemName, PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, "IVE_TXT_EQUIP_1"));
			}

			m_Label_ItemName.text = itemName;

			// The color is set on every call, so a reused cell never keeps an earlier tint.
			// Skill-option items get a tinted color and all others get white.
			if( itemInfo.option_codeSpecified )
			{
				if( itemInfo.option_code == dranotra.ItemInfo.eItemOptionCode.ITEM_OPTION_CODE_SKILL )
					m_Label_ItemName.color = new Color32(142, 51, 251, 255);
				else
					m_Label_ItemName.color = new Color32(255, 255, 255, 255);
			}
			else
				m_Label_ItemName.color = new Color32(255, 255, 255, 255);
		}
		
		if(m_Label_ItemOption != null)
		{
			string strItemOption = string.Empty;

			// With no table entry, strItemOption stays empty. A skill line appended later then
			// starts with a newline.
			LMHDataTable_Item.LMHItemData itemData = LMHDataTableManager.Instance.ItemTable.GetItemData( itemInfo.name_id );
			if( itemData != null )
			{
				// For name_id 10000 and 10002 the option text shows only the experience the item
				// gives as material. The condition and magic lines are skipped, and Initialize goes
				// on with the progress bar, exp label, add/remove control and lock button.
				if( itemInfo.name_id == 10000 )
				{
					if( itemInfo.enchant_item_expSpecified )
						strItemOption = string.Format("{0} : +{1}", PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "IVE_TXT_EXP" ), itemInfo.enchant_item_exp);
					m_Label_ItemOption.text = strItemOption;
					goto InitTail;
				}
				else if( itemInfo.name_id == 10002 )
				{
					if( itemInfo.enchant_item_expSpecified )
						strItemOption = string.Format("{0} : +{1}{2}", PADataManager.Instance.GetText( PADataManager.PADataType.CommonText, "IVE_TXT_EXP" ), itemInfo.enchant_item_exp, PADataManager.Instance.GetText( PADataManager.PADataType.SkillText, "ESK_ITEM_MAGIC"));
					m_Label_ItemOption.text = strItemOption;
					goto InitTail;
				}
                else
                {
	                // Builds the damage range line; for example, min 10, max 20 and enchant level
	                // 2 give "title : 10~20 [+2]". Level 0 or an unspecified level drops the
	                // bracket.
	                if( itemInfo.enchantment_levelSpecified )
					{
						if( itemInfo.enchantment_level > 0 )
						    strItemOption = string.Format("{0} : {1}~{2} [+{3}]",  PADataManager.Instance.GetText(PADataManager.PADataType.SkillText,"ESK_ITEM_WEAPONEFFECT01_TITLE"), itemData.m_Dmg_min, itemData.m_Dmg_max, itemInfo.enchantment_level );
						else
						    strItemOption = string.Format("{0} : {1}~{2}",  PADataManager.Instance.GetText(PADataManager.PADataType.SkillText,"ESK_ITEM_WEAPONEFFECT01_TITLE"), itemData.m_Dmg_min, itemData.m_Dmg_max );
					}
					else
					    strItemOption = string.Format("{0} : {1}~{2}",  PADataManager.Instance.GetText(PADataManager.PADataType.SkillText,"ESK_ITEM_WEAPONEFFECT01_TITLE"), itemData.m_Dmg_min, itemData.m_Dmg_max );
                }
				// Appends one condition line. Absorb and AttackSpeed show m_CONDITION_VALUE, and
				// MeleeCritical shows m_CONDITION_PROB. When the enchant level is specified, the
				// level-specific condition entry supplies the value.
				switch( itemData.GetCondition().m_CONDITION )
				{
				case LMHDataDefine.eCondition.Absorb:
					if( itemInfo.enchantment_levelSpecified )
						strItemOption = string.Format("{0}\n{1} : {2}%", strItemOption, PADataManager.Instance.GetText(PADataManager.PADataType.SkillText,"ESK_ITEM_ABSORB01"), itemData.GetCondition(itemInfo.enchantment_level).m_CONDITION_VALUE );
					else
						strItemOption = string.Format("{0}\n{1} : {2}%", strItemOption, PADataManager.Instance.GetText(PADataManager.PADataType.SkillText,"ESK_ITEM_ABSORB01"), itemData.GetCondition().m_CONDITION_VALUE );
					break;

				case LMHDataDefine.eCondition.AttackSpeed:
					if( itemInfo.enchantment_levelSpecified )
						strItemOption = string.Format("{0}\n{1} : {2}%", strItemOption, PADataManager.Instance.GetText(PADataManager.PADataType.SkillText,"ESK_ITEM_ATTACKSPEED"), itemData.GetCondition(itemInfo.enchantment_level).m_CONDITION_VALUE );
					else
						strItemOption = string.Format("{0}\n{1} : {2}%", strItemOption, PADataManager.Instance.GetText(PADataManager.PADataType.SkillText,"ESK_ITEM_ATTACKSPEED"), itemData.GetCondition().m_CONDITION_VALUE );
					break;

				case LMHDataDefine.eCondition.MeleeCritical:
					if( itemInfo.enchantment_levelSpecified )
						strItemOption = string.Format("{0}\n{1} : {2}%", strItemOption, PADataManager.Instance.GetText(PADataManager.PADataType.SkillText,"ESK_ITEM_MELEECRITICAL"), itemData.GetCondition(itemInfo.enchantment_level).m_CONDITION_PROB );
					else
						strItemOption = string.Format("{0}\n{1} : {2}%", strItemOption, PADataManager.Instance.GetText(PADataManager.PADataType.SkillText,"ESK_ITEM_MELEECRITICAL"), itemData.GetCondition().m_CONDITION_PROB );
					break;

				default:
					break;
				}//switch( itemData.GetCondition().m_CONDITION )
			}
			
			// Appends the skill line. option_value is the skill group id used for the table
			// lookup, and the name text key is "SSK_" plus the group id. Nothing is appended when
			// the skill is not found.
			if( itemInfo.option_codeSpecified )
			{
				if( itemInfo.option_code == dranotra.ItemInfo.eItemOptionCode.ITEM_OPTION_CODE_SKILL )
				{
					if( itemInfo.option_valueSpecified )
					{
						uint skillGroudId = itemInfo.option_value;
						LMHDataTable_Skill.LMHSkillData skillData = LMHDataTableManager.Instance.SkillTable.GetSkillData( skillGroudId );
						if( skillData != null )
						{
							string strSkillTitle = PADataManager.Instance.GetText(PADataManager.PADataType.SkillText, "ESK_ITEM_MAGIC");
							string strSkillName	= PADataManager.Instance.GetText(PADataManager.PADataType.SkillText, string.Format("SSK_{0}", skillData.m_GROUP_ID) );

							strItemOption = string.Format("{0}\n{1} : {2} LV.{3}", strItemOption, strSkillTitle, strSkillName, skillData.m_LEVEL);
						}
					}
				}
			}
			m_Label_ItemOption.text = strItemOption;
		}//if(m_Label_ItemOption != null)

	// Reached both by normal flow and by the early jumps above, so every item gets the gauge, exp
	// label, add/remove and lock setup.
	InitTail:
        if( m_PrevProgressBar != null )
        {
            // The preview gauge is hidden on every Initialize; only SetExpectedExp or
            // SetExpectedExp2 turns it back on.
            m_PrevProgressBar.gameObject.SetActive(false);                 
        }
		// 프로그래스바
		if( m_ProgressBar != null )
		{
			// The main gauge is shown only when both enchantment_level and item_exp are specified.
			if( itemInfo.enchantment_levelSpecified )
			{
				if( itemInfo.item_expSpecified )
				{
					m_ProgressBar.gameObject.SetActive(true);
					SetItemExpGauge( itemInfo.item_level, itemInfo.enchantment_level, itemInfo.item_exp );
				}
				else
				{
					m_ProgressBar.gameObject.SetActive(false);
				}
			}
			else
			{
				m_ProgressBar.gameObject.SetActive(false);
			}
		}

		// When item_exp is unspecified, SetExpLabel leaves the label text as it was.
		SetExpLabel(itemInfo);

		// The add/remove control starts hidden; SetEnable_MaterailMenu or SetEnable_Remover reveal
		// it.
		if( m_GO_AddRemove_0 != null )
			m_GO_AddRemove_0.SetActive(false);

		SetItemLockInfo(itemInfo);

	}//Initialize()

	/// <summary>
	/// Overwrites the count text after the full Initialize. Visibility stays as Initialize set it,
	/// so an equipment cell gets the text while the label remains hidden.
	/// </summary>
	public void Initialize(int idx, dranotra.ItemInfo itemInfo, ulong amount)
	{
		Initialize(idx, itemInfo);
		if(m_Label_ItemCount != null)
			m_Label_ItemCount.text = amount.ToString();
	}

	/// <summary>
	/// Only the icon sprite name is blanked; the other widgets and the stored item data are left
	/// unchanged.
	/// </summary>
	public void Clear()
	{
		if(m_ItemIcon != null)
		{
			m_ItemIcon.spriteName = string.Empty;
		}
	}

	/// <summary>
	/// Enabling shows only the icon and name; the badges keep the state Initialize gave them.
	/// Disabling also restores the normal tint, clears the real index and hides every badge.
	/// </summary>
	public void SetEnable(bool bEnable)
	{
		if(m_ItemIcon != null)
		{
			m_ItemIcon.gameObject.SetActive(bEnable);
		}

		if( bEnable == false )
		{
			SetSelectableVisual(true);
			m_realIndex = -1;

			if( m_Label_ItemCount != null )
				m_Label_ItemCount.gameObject.SetActive( bEnable );
			if( m_GO_AddRemove_0 != null )
				m_GO_AddRemove_0.gameObject.SetActive( bEnable );
			if( m_Label_EnchantLevel != null )
				m_Label_EnchantLevel.gameObject.SetActive( bEnable );
			if( m_Sprite_Magic != null )
				m_Sprite_Magic.gameObject.SetActive( bEnable );
			if( m_Sprite_Property != null )
				m_Sprite_Property.gameObject.SetActive( bEnable );
			if( m_Sprite_Equiped != null )
				m_Sprite_Equiped.gameObject.SetActive( bEnable );
			if( m_Sprite_LockIcon != null )
				m_Sprite_LockIcon.gameObject.SetActive( bEnable );
		}

		if(m_Label_ItemName != null)
		{
			m_Label_ItemName.gameObject.SetActive(bEnable);
		}
	}

	/// <summary>
	/// true restores the white tint and false applies darker tints. The magic and property sprites
	/// are tinted only while active, so hidden ones keep their previous color.
	/// </summary>
	public void SetSelectableVisual(bool bEnable)
	{
		if( bEnable )
		{
			if( m_Sprite_Magic != null )
			if( m_Sprite_Magic.gameObject.activeSelf )
				m_Sprite_Magic.color = new Color32(255,255,255,255);
			if( m_Sprite_FrameCover != null )
				m_Sprite_FrameCover.color = new Color32(255,255,255,255);
			if( m_ItemIcon != null )
				m_ItemIcon.color = new Color32(255,255,255,255);
            if (m_Sprite_Property != null)
			if (m_Sprite_Property.gameObject.activeSelf)
				m_Sprite_Property.color = new Color32(255, 255, 255, 255);
		}
		else
		{
			if( m_Sprite_Magic != null )
			if( m_Sprite_Magic.gameObject.activeSelf )
				m_Sprite_Magic.color = new Color32(77,0,65,255);
			if( m_Sprite_FrameCover != null )
				m_Sprite_FrameCover.color = new Color32(81,81,81,255);
			if( m_ItemIcon != null )
				m_ItemIcon.color = new Color32(54,54,54,255);
            if (m_Sprite_Property != null)
			if (m_Sprite_Property.gameObject.activeSelf)
				m_Sprite_Property.color = new Color32(81, 81, 81, 255);
		}
	}

	public void SetEnable_Options(bool bEnable)
	{
		if(m_Label_ItemOption != null)
		{
			m_Label_ItemOption.gameObject.SetActive(bEnable);
		}
	}

	/// <summary>
	/// Shows or hides the gauge and exp label together, without checking the record's exp fields.
	/// </summary>
	public void SetEnable_Exp(bool bEnable)
	{
		if(m_ProgressBar != null)
		{
			m_ProgressBar.gameObject.SetActive(bEnable);
		}

		if( m_Label_Exp != null )
			m_Label_Exp.gameObject.SetActive(bEnable);
	}

    public void SetEnable_PrevExp(bool bEnable)
	{
		if(m_PrevProgressBar != null)
		{
			m_PrevProgressBar.gameObject.SetActive(bEnable);
		}
	}//SetEnable_PrevExp()

    /// <summary>
    /// Maps current plus expected exp into the current enchant step. For example, with range
    /// 600..1400, curExp 1000 and expectedExp 300 give (1300-600)/800 = 0.875. m_PrevProgressBar
    /// must be non-null; both callers check it first.
    /// </summary>
    public void SetPrevExpGauge(uint itemLevel, uint enchantLevel, ulong curExp, ulong expectedExp)
    {
        float minExp = 0;
        float maxExp = 0;
        float exLV = Convert.ToSingle(itemLevel);
        float exENCH = Convert.ToSingle(enchantLevel);
        getPickExps(exLV, exENCH, out minExp, out maxExp);
        float expTotalPrev = Convert.ToSingle(curExp + expectedExp);
        float adjustedValuePrev = expTotalPrev - minExp;
        float adjustedMaxValuePrev = maxExp - minExp;
        float adjustedValuePrev2 = adjustedValuePrev / adjustedMaxValuePrev;

        m_PrevProgressBar.value = adjustedValuePrev2;
    }

	/// <summary>
	/// Maps exp into the current enchant step. For example, itemLevel 2, enchantLevel 2 and curExp
	/// 1000 give the range 600..1400, so the value is (1000-600)/800 = 0.5.
	/// </summary>
	public void SetItemExpGauge(uint itemLevel, uint enchantLevel, ulong curExp)
	{
		float minExp = 0;
		float maxExp = 0;
		float exLV		= Convert.ToSingle( itemLevel );
		float exENCH	= Convert.ToSingle( enchantLevel );
		getPickExps( exLV, exENCH, out minExp, out maxExp );
        // A zero-width range occurs when itemLevel is 0. The method returns early to avoid
        // dividing by zero, and the bar keeps its previous value.
        if (maxExp - minExp == 0)
            return;

        float expCur			= Convert.ToSingle( curExp );
		float adjustedValue		= expCur - minExp;
		float adjustedMaxValue	= maxExp - minExp;
		float adjustedValue2	= adjustedValue / adjustedMaxValue;

		m_ProgressBar.value		= adjustedValue2;
	}

	/// <summary>
	/// Each enchant step costs itemLevel*100*2^(i-1). minValue is the total for steps
	/// 1..enchantLevel, and maxValue adds the next step. For example, level 2 and enchant 2 give
	/// 200+400 = 600 as the minimum and 600+800 = 1400 as the maximum. Enchant 0 gives
	/// 0..itemLevel*100.
	/// </summary>
	private void getPickExps(float itemLevel, float enchantLevel, out float minValue, out float maxValue)
	{
		float	tempExp		= 0;
		float	totalExp	= 0;
		for(int i = 1; i <= enchantLevel; ++i)
		{
			tempExp		= itemLevel * 100 * Mathf.Pow(2,(i-1));
			totalExp	+= tempExp;
		}
		minValue		= totalExp;

		tempExp		= itemLevel * 100 * Mathf.Pow(2,enchantLevel);
		totalExp	+= tempExp;
		maxValue	= totalExp;
	}

	/// <summary>
	/// Writes the badge text as "+N" without changing its visibility.
	/// </summary>
	private void setEnchantLevel( uint enchantLevel )
	{
		if( m_Label_EnchantLevel != null )
            m_Label_EnchantLevel.text = string.Format("+{0}", enchantLevel);
	}

	/// <summary>
	/// Runs only when the label already holds text. The text must parse as an int, or int.Parse
	/// throws.
	/// </summary>
	public void IncreaseItemCount()
	{
		if( m_Label_ItemCount != null )
		{			
			if( string.Compare( m_Label_ItemCount.text, string.Empty) != 0)
			{
				m_Label_ItemCount.text = (int.Parse(m_Label_ItemCount.text) + 1).ToString();
			}
		}
	}

	/// <summary>
	/// Mirrors IncreaseItemCount. It does not stop at zero, so the count can show negative numbers.
	/// </summary>
	public void DecreaseItemCount()
	{
		if( m_Label_ItemCount != null )
		{		
			if( string.Compare( m_Label_ItemCount.text, string.Empty) != 0)
			{
				m_Label_ItemCount.text = (int.Parse(m_Label_ItemCount.text) - 1).ToString();
			}
		}
	}
	
	/// <summary>
	/// A null record or an unspecified item_exp leaves the label untouched.
	/// </summary>
	public void SetExpLabel(dranotra.ItemInfo itemInfo)
	{
		if( itemInfo != null && itemInfo.item_expSpecified )
		{
			if( m_Label_Exp != null )
			{
				string strExp		= string.Format( "EXP : {0}", itemInfo.item_exp );
				m_Label_Exp.text	= strExp;
			}
		}
	}

	/// <summary>
	/// Sums enchant_item_exp times the amount for each material, found by item id in the account
	/// inventory. Ids that are not found, or items without enchant_item_exp, add nothing. For
	/// example, three materials worth 50 each add 150. targetItemInfo must be non-null.
	/// </summary>
	public void SetExpectedExp(dranotra.ItemInfo targetItemInfo, List<LMHInvenUI.MatItemInfo> matItemInfoList )
	{
		ulong sumExp	= 0;

		if( matItemInfoList != null )
		{
			foreach(var obj in matItemInfoList)
			{
				dranotra.ItemInfo itemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId( obj.matItem.item_id );
				if( itemInfo != null )
				{
					if(itemInfo.enchant_item_expSpecified)
						sumExp	+= itemInfo.enchant_item_exp * obj.matItem.item_amount;
				}
			}		
		}

		if( m_Label_Exp != null )
		{
			if( sumExp > 0 )
			{
				// With a positive sum the label shows both values, for example "EXP : 1000
				// (+150)".
				string strExp		= string.Format( "EXP : {0} (+{1})", targetItemInfo.item_exp, sumExp );
				m_Label_Exp.text	= strExp;
			}
			else
			{
				string strExp		= string.Format( "EXP : {0}", targetItemInfo.item_exp );
				m_Label_Exp.text	= strExp;
			}
		}

		if( m_PrevProgressBar != null )
		{
			m_PrevProgressBar.gameObject.SetActive(true);
			// Shows the preview gauge at the current exp plus the summed material exp.
			SetPrevExpGauge( targetItemInfo.item_level, targetItemInfo.enchantment_level, targetItemInfo.item_exp, sumExp );
		}

	}//SetExpectedExp()


    /// <summary>
    /// Uses the same summing, label and preview gauge logic as SetExpectedExp, but takes the smith
    /// UI's material list type.
    /// </summary>
    public void SetExpectedExp2( dranotra.ItemInfo targetItemInfo, List<LMHSmithUI_Base.MatItemInfo> matItemInfoList)
    {
        ulong sumExp = 0;

        if (matItemInfoList != null)
        {
            foreach (var obj in matItemInfoList)
            {
                dranotra.ItemInfo itemInfo = PAGameDataManager.instance.GetCurrentAccount().AccountInventory.GetArcaItemByItemId(obj.matItem.item_id);
                if (itemInfo != null)
                {
                    if (itemInfo.enchant_item_expSpecified)
                        sumExp += itemInfo.enchant_item_exp * obj.matItem.item_amount;
                }
            }
        }

        if (m_Label_Exp != null)
        {
            if (sumExp > 0)
            {
                string strExp = string.Format("EXP : {0} (+{1})", targetItemInfo.item_exp, sumExp);
                m_Label_Exp.text = strExp;
            }
            else
            {
                string strExp = string.Format("EXP : {0}", targetItemInfo.item_exp);
                m_Label_Exp.text = strExp;
            }
        }

        if (m_PrevProgressBar != null)
        {
            m_PrevProgressBar.gameObject.SetActive(true);
            SetPrevExpGauge(targetItemInfo.item_level, targetItemInfo.enchantment_level, targetItemInfo.item_exp, sumExp);
        }

    }//SetExpectedExp2() 

    public void SetEnable_MaterailMenu(bool bEnable)
	{
		if( m_GO_AddRemove_0 != null )
		{
			m_GO_AddRemove_0.SetActive(bEnable);
		}
	}

	/// <summary>
	/// Enabling switches the sprite to the minus icon before showing it; disabling only hides it
	/// and keeps the sprite name. The object needs a UISprite component.
	/// </summary>
	public void SetEnable_Remover(bool bEnable)
	{
		if( m_GO_AddRemove_0 != null )
		{
			if( bEnable )
				m_GO_AddRemove_0.GetComponent<UISprite>().spriteName = "sp_Icon_Minus";
			m_GO_AddRemove_0.gameObject.SetActive(bEnable);
		}
	}

	/// <summary>
	/// Turns the lock button's scale component on or off without changing the button's visibility.
	/// The button object needs an LMUIButtonScale component.
	/// </summary>
	public void SetEnable_LockMenu(bool bEnable)
	{
		if( m_Sprite_LockButton != null )
		{
			m_Sprite_LockButton.gameObject.GetComponent<LMUIButtonScale>().enabled = bEnable;
		}
	}

	/// <summary>
	/// The button is visible only when is_lock is specified, and its sprite reflects the lock
	/// state. Unlike the lock icon, the equipped weapon is not excluded here.
	/// </summary>
	public void SetItemLockInfo(dranotra.ItemInfo itemInfo)
	{
		if(m_Sprite_LockButton != null)
		{
			if(itemInfo.is_lockSpecified)
			{
				m_Sprite_LockButton.gameObject.SetActive(true);

				if(itemInfo.is_lock)
				{					
					m_Sprite_LockButton.spriteName	= "sp_Button_Lock";
				}
				else
				{					
					m_Sprite_LockButton.spriteName	= "sp_Button_Unlock";
				}
			}
			else
			{
				m_Sprite_LockButton.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Sets the lock button's visibility directly, overriding what SetItemLockInfo decided.
	/// </summary>
	public void SetActiveLock(bool bActive)
	{
		if( m_Sprite_LockButton != null )
		{
			m_Sprite_LockButton.gameObject.SetActive(bActive);
		}
	}
}//public class LMHInvenUI_Cell : MonoBehaviour
