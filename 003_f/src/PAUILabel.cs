/*
 * A label that, once the persistent object exists, switches to its shared TrueType font and
 * replaces its text with a looked-up string when a tag is set. The setup is retried from both
 * OnStart and OnUpdate until its prerequisites exist, then runs only once.
 */
using UnityEngine;

public class PAUILabel : UILabel
{
	[HideInInspector]
	[SerializeField] private string mTextTag = string.Empty;
	[System.NonSerialized] private Font mTrueTypeFont;

	private bool	m_bInit;

	protected override void OnStart()
	{
		base.OnStart();
		MyStart();
	}

	protected override void OnUpdate()
	{
		base.OnUpdate();
		MyStart();
	}

	void MyStart ()
	{
		if ( m_bInit )
			return;

		// Always waits for PAPersistent, and waits for PADataManager only when there is a tag to
		// look up.
		if ( PAPersistent.Instance == null || ( !string.IsNullOrEmpty(mTextTag) && PADataManager.Instance == null ) )
			return;

		m_bInit = true;

		trueTypeFont = PAPersistent.Instance.m_Font;

		if ( PADataManager.Instance != null )
		{
			// The prefix picks the table: TIP_ uses tip texts, LOCAL_ uses local texts, and any
			// other non-empty tag uses common texts.
			if ( mTextTag.StartsWith("TIP_") == true )
			{
				string strText = PADataManager.Instance.GetText(PADataManager.PADataType.TipText, mTextTag);
				text = strText;
			}
			else if ( mTextTag.StartsWith("LOCAL_") == true )
			{
				string strText = PADataManager.Instance.GetText(PADataManager.PADataType.LocalText, mTextTag);
				text = strText;
			}
			else if ( string.Compare (mTextTag, string.Empty) != 0 )
			{
				string strText = PADataManager.Instance.GetText(PADataManager.PADataType.CommonText, mTextTag);
				text = strText;
			}
		}
	}

	/// <summary>
	/// Only matters before setup has run, because setup runs once.
	/// </summary>
	public void ClearTextTag()
	{
		mTextTag = string.Empty;
	}
}
