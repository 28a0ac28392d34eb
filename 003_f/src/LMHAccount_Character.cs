/*
 * Fills one character card, either with a character's server, name, class and level text, icon and
 * remaining-time text, or with the empty-slot view when given null. InitializeCharacter chooses
 * the view and stores the character. Update then refreshes the remaining-time text every frame for
 * as long as a character is stored. The texts come from LMHFactoryText keys and PADataManager
 * lookups.
 */
using UnityEngine;
using dranotra;
using PADataTableManager;

public class LMHAccount_Character : MonoBehaviour
{
	public GameObject		m_GO_Character;
	
	/// 캐릭터가 있을때
	public UISprite			m_UISprite_CharacterIcon;
	public UILabel			m_UILabel_CharacterServer;
	public UILabel			m_UILabel_CharacterName;
	public UILabel			m_UILabel_CharacterDesc;
	
	public UILabel			m_UILabel_RemainTime;
	public UILabel  		m_UILabel_RemainNext;
		
	/// 캐릭터가 없을때
	public GameObject		m_GO_NoCharacter;
	
	/// <summary>
	/// Null means the card shows the empty-slot view; Update reads this field to decide whether to
	/// refresh.
	/// </summary>
	ArcaCharacter			m_Character;
	
	public void InitializeCharacter( ArcaCharacter arcaCharacter )
	{
		if( arcaCharacter == null )
		{
			m_GO_Character.SetActive( false );
			m_GO_NoCharacter.SetActive( true );
			
			m_Character = null;
		} else
		{
			m_GO_Character.SetActive( true );	
			m_GO_NoCharacter.SetActive( false );
	
			m_Character = arcaCharacter;
			
			m_UILabel_CharacterName.text = m_Character.name;
			// The format receives the class name, a common text looked up by key, and the
			// character level.
			m_UILabel_CharacterDesc.text = string.Format( LMHFactoryText.GetTranslateString(21827), getClassName( m_Character.game_class ), PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(21854)), m_Character.level );
			m_UILabel_CharacterServer.text = getServerName( m_Character.world_id );
	
			// Gives each class two adjacent icon indices when gender is 0 or 1; for example, class
			// 3 with gender 1 yields 7.
			int nIconType = (int)m_Character.game_class * 2 + (int)m_Character.gender;
            m_UISprite_CharacterIcon.spriteName = string.Format( LMHFactoryText.GetTranslateString(731), nIconType );
	
			// Called once here so the label is correct before the first Update.
			setRemainTimeLabel();
		}
	}
	
	/// <summary>
	/// Called by LMHAccount just before the card's GameObject is destroyed; it has nothing to
	/// release.
	/// </summary>
	public void ClearResources()
	{
	}
	
	void Update()
	{
		// setRemainTimeLabel dereferences m_Character, so empty-slot cards must skip it.
		if( m_Character == null )
			return;
		
		setRemainTimeLabel();
	}
	
	private void setRemainTimeLabel()
	{
		/// 캐릭남은 시간
		if( m_Character.activation_remain_timeSpecified )
		{
            // Treats the remaining time as seconds and shows it in days while the day quotient is
            // above zero, otherwise in hours, otherwise in minutes; for example, 172800 shows 2
            // days.
            if ((m_Character.activation_remain_time / 60 / 60 / 24) > 0)
            {
                m_UILabel_RemainTime.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(21865)), m_Character.activation_remain_time / 60 / 60 / 24);
            }
            else if ((m_Character.activation_remain_time / 60 / 60) > 0)
            {
                m_UILabel_RemainTime.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(21910)), m_Character.activation_remain_time / 60 / 60);
            }
            else
            {
                m_UILabel_RemainTime.text = string.Format(PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(21957)), m_Character.activation_remain_time / 60);
            }

		} else
		{
            // With no remaining time given, the label is blanked rather than left holding an older
            // value.
            m_UILabel_RemainTime.text = string.Empty;
		}
		
		// 캐릭 잔여 이용권 수
		if( m_Character.additional_activation_countSpecified )
		{
			// Any positive count of extra activations picks one text, and zero or less picks the
			// other.
			if( m_Character.additional_activation_count > 0 )
			    m_UILabel_RemainNext.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(22008));
			else
				m_UILabel_RemainNext.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(22035));
		} else
		{
            // When no count is given, the lookup is made with an empty key.
            m_UILabel_RemainNext.text = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, string.Empty);
		}
	}
	
	private string getClassName( ArcaCharacter.Class gameClass )
	{
        // The text key is a fixed prefix followed by the enum member's name.
        return PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, LMHFactoryText.GetTranslateString(22068) + gameClass.ToString());
	}
	
	private string getServerName( uint uiServerIdx )
	{
        // Server names come from LocalText, not CommonText, with the world id appended to a prefix
        // key.
        return PADataManager.Instance.GetText(PADataManager.PADataType.LocalText, LMHFactoryText.GetTranslateString(22081) + uiServerIdx.ToString());
	}
	
}
