/*
 * Loads visual effect entries whose first seven columns follow a fixed order: ID, name, type,
 * target, part, sprite name and hex colour. Each row is read into an LMHEffectData and appended to
 * a list, and GetEffectData searches that list by ID. Parse problems in a row are logged, but the
 * row is still kept.
 */
using UnityEngine;
using System.Collections.Generic;

public class LMHDataTable_Effect : LMHDataTable_CSV
{
	public class LMHEffectData
	{
		//LMHEffect.csv COL: 정의
		public uint m_ID;												// Effect ID
		public string m_NAME;											// Effect Name
		public LMHDataDefine.eEffectType m_TYPE;						// Effect Type
		public LMHDataDefine.eEffectTarget m_TARGET;					// Effect Target
		public LMHDataDefine.eEffectPart m_PART;						// Effect Target Part
		public string m_SpriteName;										// Effect Sprite ( Mask Sprite )
		public Color m_SpriteColor;										// Effect Sprite ( Mask 외의 Effect의 Sprite Color )
	}

	List< LMHEffectData > m_listEffectData;
	/// <summary>
	/// Linear search; returns the first entry with that ID, or null when none matches.
	/// </summary>
	public LMHEffectData GetEffectData( uint uiID )
	{
		return m_listEffectData.Find( obj => obj.m_ID == uiID );
	}
	
	//LMHEffect.csv COL 설계 - COL Start 부터 필수 포지션
	private string[]	m_aHeaderColumns_Need
	= { "EffectID", "Name", "Type", "Target", "Part", "SpriteName", "Color" };
	
	/// <summary>
	/// Extra columns beyond the seven required ones are allowed and ignored.
	/// </summary>
	protected override bool OnParsed_ColumnRow()
	{
		if ( m_nColumn < m_aHeaderColumns_Need.Length )
		{
			LoadError( "~_~ Effect Column Count to need is over " + m_aHeaderColumns_Need.Length.ToString() );
			return false;
		}
		if ( m_nRow < 1 )
		{
			LoadError( "~_~ Row Count to need is over 1 " );
			return false;
		}
		m_listEffectData = new List<LMHEffectData>();
		return true;
	}
	
	/// <summary>
	/// A misnamed header is only logged; the method still returns true, so cells are read by
	/// position whatever the headers say.
	/// </summary>
	protected override bool OnParsed_HeaderColumns( string[] strHeaderColumns )
	{
		for ( int col = 0; col < m_aHeaderColumns_Need.Length; col++ ) 
		{
			if ( m_aHeaderColumns_Need[ col ] != strHeaderColumns[ col ] )
			{
				this.LoadError( "=0_0= The " + col.ToString() + "th Effect Header is must be " + strHeaderColumns[ col ] + "/" + m_aHeaderColumns_Need[col] + "/4th following order" );
				continue;
			}
		}
		return true;
	}

	protected override bool OnParsed_Data( int nRow, string[] strDataColumns )
	{
		LMHEffectData datEffect = new LMHEffectData();
		string strError = string.Empty;
		datEffect.m_ID = this.getUInt32Value( strDataColumns, 0, nRow, ref strError );
		datEffect.m_NAME = this.getStrValue( strDataColumns, 1, nRow, ref strError );
		datEffect.m_TYPE = this.getEnumValue<LMHDataDefine.eEffectType>( strDataColumns, 2, nRow, ref strError );
		datEffect.m_TARGET = this.getEnumValue<LMHDataDefine.eEffectTarget>( strDataColumns, 3, nRow, ref strError );
		datEffect.m_PART = this.getEnumValue<LMHDataDefine.eEffectPart>( strDataColumns, 4, nRow, ref strError );
		datEffect.m_SpriteName = this.getStrValue( strDataColumns, 5, nRow, ref strError );
		string strColor = this.getStrValue( strDataColumns, 6, nRow, ref strError );
		// A colour cell is six hex digits in RGB order, e.g. "FF8000" gives r=1, g=128/255≈0.50,
		// b=0 with full alpha. "NULL" or any other length gives white.
		if ( strColor == "NULL" || strColor.Length != 6)
			datEffect.m_SpriteColor = Color.white;
		else
		{
			datEffect.m_SpriteColor.a = 1.0f;
			datEffect.m_SpriteColor.r = (float)int.Parse( strColor.Substring( 0, 2 ), System.Globalization.NumberStyles.HexNumber ) / 255.0f;
			datEffect.m_SpriteColor.g = (float)int.Parse( strColor.Substring( 2, 2 ), System.Globalization.NumberStyles.HexNumber ) / 255.0f;
			datEffect.m_SpriteColor.b = (float)int.Parse( strColor.Substring( 4, 2 ), System.Globalization.NumberStyles.HexNumber ) / 255.0f;
		}

		if ( strError.Length > 0 )
		{
			this.LoadError( "^0^ Loaded and parsed. but there are errors : " + strError );
		}
		m_listEffectData.Add( datEffect );

		return true;
	}

	protected override bool OnParsed_End()
	{
		return true;
	}
}
