/*
 * Loads per-character sprite data: a character name, a sprite name, body and head position values,
 * and a frame list for each animation. The header row must start with CharacterName and
 * SpriteName. Later headers are BodyPos, HeadPos or animation names, and the header stage records
 * which column holds which. OnParsed_Data then reads every row through that column map into a
 * dictionary keyed by character name. The column map is dropped at the end of loading.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class LMHDataTable_CharacterSprite : LMHDataTable_CSV
{
	public class LMHCharacterSpriteData
	{
		public string m_strCharacterName;
		public string m_strSpriteName;
		public Dictionary<LMHCharacterAnimation.eAnimation, int[]> m_dictAnimationFrame;
		public int m_nBodyPos;
		public int m_nHeadPos;
	}
	Dictionary<string, LMHCharacterSpriteData> m_dictCharacterSpriteData;
	/// <summary>
	/// Dictionary lookup, so an unknown name throws KeyNotFoundException instead of returning null.
	/// </summary>
	public LMHCharacterSpriteData GetCharacterSpriteData( string strCharacterName )
	{
		return m_dictCharacterSpriteData[ strCharacterName ];
	}

	/// <summary>
	/// Indexed by column; the first two slots are set to none since they hold names, not
	/// animations.
	/// </summary>
	LMHCharacterAnimation.eAnimation[] m_aHeaderColumns;
	int m_nBodyPosColumn;
	int m_nHeadPosColumn;

	protected override bool OnParsed_ColumnRow()
	{
		if ( m_nColumn < 3 )
		{
			LoadError( "~_~ Column Count to need is over 3 " );
			return false;
		}
		if ( m_nRow < 1 )
		{
			LoadError( "~_~ Row Count to need is over 1 " );
			return false;
		}
		// The array length comes from the declared column count, which the base loader has already
		// matched against the header.
		m_aHeaderColumns = new LMHCharacterAnimation.eAnimation[ m_nColumn ];
		m_aHeaderColumns[0] = LMHCharacterAnimation.eAnimation.none;
		m_aHeaderColumns[1] = LMHCharacterAnimation.eAnimation.none;
		m_dictCharacterSpriteData = new Dictionary<string, LMHCharacterSpriteData>();
		return true;
	}

	protected override bool OnParsed_HeaderColumns( string[] strHeaderColumns )
	{
		if ( strHeaderColumns[0] != "CharacterName" )
		{
			this.LoadError( "^-^ The first column header String is" + strHeaderColumns[0] + ", but need 'CharacterName' " );
			return false;
		}
		if ( strHeaderColumns[1] != "SpriteName" )
		{
			this.LoadError( "^-^ The second column header String is " + strHeaderColumns[1] + ", but need 'SpriteName' " );
			return false;
		}
		// If no BodyPos or HeadPos header exists, its column field keeps 0. The data loop starts
		// at column 2, so that position then stays 0 on every row.
		for ( int col = 2; col < strHeaderColumns.Length; col++ )
		{
			if ( strHeaderColumns[col] == "BodyPos" )
			{
				m_nBodyPosColumn = col;
				continue;
			}
			if ( strHeaderColumns[col] == "HeadPos" )
			{
				m_nHeadPosColumn = col;
				continue;
			}
			try
			{
				m_aHeaderColumns[ col ] = (LMHCharacterAnimation.eAnimation) Enum.Parse( typeof( LMHCharacterAnimation.eAnimation ), strHeaderColumns[ col ], true);
			}
			catch (ArgumentException)
			{
				// An unknown animation header is logged but does not stop the load; its slot keeps
				// the enum's default value.
				this.LoadError( "=0= The " + col.ToString() + "th column header String is " + strHeaderColumns[ col ] );
				continue;
			}
		}

		return true;
	}

	protected override bool OnParsed_Data( int nRow, string[] strDataColumns )
	{
		string strError = string.Empty;

		LMHCharacterSpriteData datCharacterSprite = new LMHCharacterSpriteData();
		datCharacterSprite.m_strCharacterName = strDataColumns[0];
		datCharacterSprite.m_strSpriteName = strDataColumns[1];
		datCharacterSprite.m_dictAnimationFrame = new Dictionary<LMHCharacterAnimation.eAnimation, int[]>();

		for ( int col = 2; col < strDataColumns.Length; col++ ) 
		{
			if ( col == m_nBodyPosColumn )
			{
				datCharacterSprite.m_nBodyPos = this.getIntValue( strDataColumns, col, nRow, ref strError );
				continue;
			}
			if ( col == m_nHeadPosColumn )
			{
				datCharacterSprite.m_nHeadPos = this.getIntValue( strDataColumns, col, nRow, ref strError );
				continue;
			}

			int[] aFrame= getAnimationFramesArray( strDataColumns[col] );
			if ( aFrame != null )
			{
				// A cell of "-1" returns null and adds no entry, so that animation is simply
				// absent for this character.
				datCharacterSprite.m_dictAnimationFrame.Add( m_aHeaderColumns[ col ], aFrame );
			}
		}
		// A duplicate character name is reported as an error and the later row is skipped.
		if ( m_dictCharacterSpriteData.ContainsKey( datCharacterSprite.m_strCharacterName ) )
		{
			strError += " Duplicate CharacterName " + datCharacterSprite.m_strCharacterName + " at row " + nRow.ToString() + ";";
		}
		else
		{
			m_dictCharacterSpriteData.Add( datCharacterSprite.m_strCharacterName, datCharacterSprite );
		}

		// Errors are logged, yet the row is still accepted and loading goes on.
		if ( strError.Length > 0 )
		{
			this.LoadError( "^0^ Loaded and parsed. but there are errors : " + strError );
		}
		return true;
	}

	/// <summary>
	/// Parses a frame list such as "1~3;7" into [1,2,3,7]. Ranges are inclusive, and a reversed
	/// range like "5~2" adds nothing. Text that is not a number reads as 0.
	/// </summary>
	int[] getAnimationFramesArray( string strFrames )
	{
		List< int > dat = new List<int>();
		char[] delimFrame = { ';' }, delimFrameArea = { '~' };
		int i = 0, j=0;
		if ( strFrames != "-1" )
		{
			string[] aFrame = strFrames.Split( delimFrame );
			for ( int f = 0; f < aFrame.Length; f++ )
			{
				string[] aFrameArea = aFrame[f].Split( delimFrameArea );
				if ( aFrameArea.Length == 2 )
				{
					bool bi = int.TryParse( aFrameArea[0], out i );
					bool bj = int.TryParse( aFrameArea[1], out j );
					for ( int fn = i; fn <= j; fn++ )
						dat.Add( fn );
				}
				else
				{
					bool bi = int.TryParse( aFrameArea[0], out i );
					dat.Add( i );
				}
			}
		}
		else
		{
			return null;
		}

		return dat.ToArray();
	}

	protected override bool OnParsed_End()
	{
		m_aHeaderColumns = null;
		return true;
	}
}
