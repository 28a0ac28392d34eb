/*
 * Shows one account's header (portal name, grade, experience, crystals and Tam) above a vertical
 * stack of character cards, and sizes an outline sprite to fit them. InitializeAccount fills the
 * header labels and hides the template card m_Character_0. AddCharacter then clones that template
 * once per character, each clone one card height below the one before, and recomputes the outline
 * height, which GetHeight reports to callers for layout. ClearResources destroys every clone and
 * empties the list, so the next AddCharacter places its card at the template's position again.
 */
using UnityEngine;
using System.Collections.Generic;
using dranotra;
using PADataTableManager;

public class LMHAccount : MonoBehaviour
{
	/// <summary>
	/// Pixel height of the header part of the outline; calcOutline adds it to the card heights.
	/// </summary>
	private const int ACCOUNT_HEAD_HEIGHT = 230;
	/// <summary>
	/// Vertical step between cards, used both to place each clone and to size the outline.
	/// </summary>
	private const int CHARRACTER_CARD_HEIGHT = 120;
	
	
	public UILabel			m_UILabel_AccountLevel;
	public UILabel			m_UILabel_AccountName;
	public UILabel			m_UILabel_AccountExp;
	public UILabel			m_UILabel_AccountCrystal;
	public UILabel			m_UILabel_AccountTam;

	public LMHAccount_Character	m_Character_0;
	public GameObject		m_GO_TopCenter;
	
	public UISprite			m_UISprite_Outline;
	
	private string			m_strPortalName;

	/// <summary>
	/// Holds only the clones made by AddCharacter; the template m_Character_0 is never in it.
	/// </summary>
	private List< LMHAccount_Character > m_listCharacters = new List<LMHAccount_Character>();	
	
	public string LocalPortalName
	{
		get { return m_strPortalName; }
	}
	
	public void InitializeAccount( PAGameData_Account gamedataAccount )
    {
		m_strPortalName = GetStrLocalPortalName( gamedataAccount );
        m_UILabel_AccountName.text = m_strPortalName;
		m_UILabel_AccountLevel.text = gamedataAccount.AccountGrade.grade.ToString();
		
		string strExp = string.Format( LMHFactoryText.GetTranslateString(16998), gamedataAccount.AccountGrade.exp.ToString(), gamedataAccount.AccountGrade.exp_for_next_grade.ToString() );
		m_UILabel_AccountExp.text = strExp; 
		
		m_UILabel_AccountCrystal.text = string.Format( LMHFactoryText.GetTranslateString( 16974 ), gamedataAccount.AccountCrystal );
		m_UILabel_AccountTam.text = string.Format( LMHFactoryText.GetTranslateString( 16974 ), gamedataAccount.GetTam() );

		// The template stays hidden so that only its clones are visible; each clone is activated
		// on its own in AddCharacter.
		m_Character_0.gameObject.SetActive( false );		
	}
	
	/// 계정의 포탈명을 얻는다.
	/// @param PAGameData_Account gamedataAccount
	/// @return string
	private string GetStrLocalPortalName( PAGameData_Account gamedataAccount )
	{
		// The portal name shown for an account is its QQId.
		return gamedataAccount.QQId;
	}

	public void ClearResources()
	{
		foreach( LMHAccount_Character character in m_listCharacters )
		{
			character.ClearResources();
			// Destroying while iterating is fine here because only the GameObjects are destroyed;
			// the list itself is emptied after the loop.
			DestroyImmediate( character.gameObject );
		}
		
		m_listCharacters.Clear();
	}
	
	public void AddCharacter( ArcaCharacter arcaCharacter )
	{
		GameObject goCharacter = Instantiate( m_Character_0.gameObject ) as GameObject;
		goCharacter.transform.parent = m_Character_0.transform.parent;
		goCharacter.transform.localRotation = m_Character_0.transform.localRotation;
		goCharacter.transform.localScale = m_Character_0.transform.localScale;
		Vector3 vPos = m_Character_0.transform.localPosition;
		// Count is read before the new card is added, so the first card sits at the template's
		// position; the third card (Count 2) sits 240 units lower.
		vPos.y -= CHARRACTER_CARD_HEIGHT * m_listCharacters.Count;
		goCharacter.transform.localPosition = vPos;
		goCharacter.SetActive( true );
		goCharacter.name = LMHFactoryText.GetTranslateString(21806) + m_listCharacters.Count;

        LMHAccount_Character character = goCharacter.GetComponent<LMHAccount_Character>();
		character.InitializeCharacter( arcaCharacter );
		m_listCharacters.Add( character );
		
		// Recomputed after the Add so the new card is included in the height.
		calcOutline();
	}
	
	public int GetHeight()
	{
		return m_UISprite_Outline.height;
	}
	
	public void SetSelected( bool bSelected )
	{
		if( bSelected )
		{
			m_UILabel_AccountName.color = new Color( 0.5f, 0.5f, 1.0f );
		} else
		{
			m_UILabel_AccountName.color = Color.white;
		}
	}
	
	private void calcOutline()
	{
		// With two characters: 230 + 120 * 2 = 470, plus 55 gives 525.
		int nHeight = ACCOUNT_HEAD_HEIGHT + CHARRACTER_CARD_HEIGHT * m_listCharacters.Count;
		nHeight += 55;
		m_UISprite_Outline.height = nHeight;
	}
}
