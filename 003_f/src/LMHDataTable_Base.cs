/*
 * Base for the loaded data tables, with a comma-separated text loader that hands each stage to
 * subclass hooks. LoadDataTable reads a size line, a header line and then data rows. It calls
 * OnParsed_ColumnRow, OnParsed_HeaderColumns, OnParsed_Data once per row, and OnParsed_End, in
 * that order, and stops with false as soon as any check or hook fails. The typed getters turn the
 * cell text "NULL" into 0, false or an empty array. On bad text they return a zero value and
 * append a message to a caller-owned error string, so one row can collect several faults before it
 * is reported.
 */
using UnityEngine;
using System;

public abstract class LMHDataTable_Base
{
	public abstract bool LoadDataTable (TextAsset ta);
}

public abstract class LMHDataTable_CSV : LMHDataTable_Base
{
	protected string m_strTableName;
	protected int m_nColumn;
	protected int m_nRow;

	protected abstract bool OnParsed_ColumnRow();
	protected abstract bool OnParsed_HeaderColumns( string[] strHeaderColumns );
	protected abstract bool OnParsed_Data( int nRow, string[] strDataColumns );
	protected abstract bool OnParsed_End();

	protected void LoadError( string strError )
	{
		Debug.LogError( m_strTableName + " : " + strError );
	}
	
	/// <summary>
	/// The first line must hold at least two comma-separated fields: the column count, then the row
	/// count, e.g. "7,20". Both must be positive. The row count is only checked here and in
	/// subclass hooks; data rows are read until the text runs out, whatever their number. Cells are
	/// split on every comma, with no quoting, so a cell value cannot contain a comma.
	/// </summary>
	public override bool LoadDataTable (TextAsset ta)
	{
		char[] delim = { ',' };
		m_strTableName = ta.name;
		ByteReader br = new ByteReader( ta );
		string strLine = br.ReadLine();
		string[] strDataColumns = strLine.Split( delim );
		if ( !int.TryParse( strDataColumns[ 0 ], out m_nColumn ) || m_nColumn <= 0)
		{
			LoadError( "Column Size setting is Wrong! Check it." );
			return false;
		}
		if ( !int.TryParse( strDataColumns[ 1 ], out m_nRow ) || m_nRow <= 0)
		{
			LoadError( "Row Size setting is Wrong! Check it." );
			return false;
		}

		if ( !OnParsed_ColumnRow() ) return false;

		//Headers
		strLine = br.ReadLine();
		strDataColumns = strLine.Split( delim );
		// Every header and data line must split into exactly the declared number of cells, so a
		// trailing comma or a stray comma inside a value fails the whole load.
		if ( strDataColumns.Length != m_nColumn )
		{
			LoadError( "HeaderColumns is not correspond Columns Count setiing!!!\n Count : " + strDataColumns.Length.ToString() + ", Need : " + m_nColumn.ToString() );
			return false;
		}

		if ( !OnParsed_HeaderColumns( strDataColumns ) ) return false;

		//Datas 
		int nRow = 0;
		strLine = br.ReadLine();
		while ( strLine != null )
		{
			strDataColumns = strLine.Split( delim );
			if ( strDataColumns.Length != m_nColumn )
			{
				LoadError( "DataColumns is not correspond Columns Count setiing!!!\n Row Number : " + nRow.ToString() + "Error Data : " );
				return false;
			}

			if ( !OnParsed_Data( nRow, strDataColumns ) ) return false;

			strLine = br.ReadLine();
			nRow++;
		}

		//End
		if ( !OnParsed_End() ) return false;

		return true;
	}

	/// <summary>
	/// Only the exact text "NULL" maps to 0; an empty cell fails TryParse and also yields 0, but
	/// with a message added.
	/// </summary>
	protected int getIntValue( string strInt, ref string strError )
	{
		if ( strInt == "NULL" ) return 0;
		
		int nval;
		if ( !int.TryParse( strInt, out nval ) )
		{
			strError += string.Format("~_~ Wrong Int Value setting: {0} ", strInt );
			return 0;
		}
		return nval;
	}
	
	protected int getIntValue( string[] strDataColumns, int nColumn, int nRow, ref string strError )
	{
		if ( strDataColumns[ nColumn ] == "NULL" ) return 0;

		int nval;
		if ( !int.TryParse( strDataColumns[ nColumn ], out nval ) )
		{
			strError += string.Format("~_~ Wrong Int Value setting ( [{0},{1}] : {2} ) ", nColumn, nRow, strDataColumns[ nColumn ] );
			return 0;
		}
		return nval;
	}

	protected uint getUInt32Value( string strUInt32, ref string strError )
	{
		if ( strUInt32 == "NULL" ) return 0;
		
		uint nval;
		if ( !uint.TryParse( strUInt32, out nval ) )
		{
			strError += string.Format("~_~ Wrong Int Value setting: {0} ", strUInt32 );
			return 0;
		}
		return nval;
	}
	
	protected uint getUInt32Value( string[] strDataColumns, int nColumn, int nRow, ref string strError )
	{
		if ( strDataColumns[ nColumn ] == "NULL" ) return 0;
		
		uint nval;
		if ( !uint.TryParse( strDataColumns[ nColumn ], out nval ) )
		{
			strError += string.Format("~_~ Wrong Int Value setting ( [{0},{1}] : {2} ) ", nColumn, nRow, strDataColumns[ nColumn ] );
			return 0;
		}
		return nval;
	}

	protected float getFloatValue( string strFloat, ref string strError )
	{
		if ( strFloat == "NULL" ) return 0;
		
		float fval;
		if ( !float.TryParse( strFloat, out fval ) )
		{
			strError += string.Format("~_~ Wrong Float Value setting: {0} ", strFloat );
			return 0.0f;
		}
		return fval;
	}
	
	protected float getFloatValue( string[] strDataColumns, int nColumn, int nRow, ref string strError )
	{
		if ( strDataColumns[ nColumn ] == "NULL" ) return 0;
		
		float fval;
		if ( !float.TryParse( strDataColumns[ nColumn ], out fval ) )
		{
			strError += string.Format("~_~ Wrong Float Value setting ( [{0},{1}] : {2} ) ", nColumn, nRow, strDataColumns[ nColumn ] );
			return 0.0f;
		}
		return fval;
	}

	protected bool getBoolValue( string[] strDataColumns, int nColumn, int nRow, ref string strError )
	{
		if ( strDataColumns[ nColumn ] == "NULL" ) return false;
		
		bool bval;
		if ( !bool.TryParse( strDataColumns[ nColumn ], out bval ) )
		{
			strError += string.Format("~_~ Wrong bool Value setting ( [{0},{1}] : {2} ) ", nColumn, nRow, strDataColumns[ nColumn ] );
			return false;
		}
		return bval;
	}

	protected string getStrValue( string[] strDataColumns, int nColumn, int nRow, ref string strError )
	{
		return strDataColumns[ nColumn ];
	}

	/// <summary>
	/// Enum names match case-insensitively. Text that names no member falls back to the enum value
	/// 0 and appends a message.
	/// </summary>
	protected TEnum getEnumValue< TEnum >( string strEnum, ref string strError )
	{
		TEnum val;
		try
		{
			val = (TEnum) Enum.Parse( typeof( TEnum ), strEnum, true);
		}
		catch ( ArgumentException )
		{
			strError += string.Format("~_~ Wrong bool Value setting ( [{0}] ) ", strEnum );
			val = (TEnum)Enum.ToObject( typeof( TEnum ), 0 );
		}
		
		return val;
	}

	protected TEnum getEnumValue< TEnum >( string[] strDataColumns, int nColumn, int nRow, ref string strError )
	{
		TEnum val;
		try
		{
			val = (TEnum) Enum.Parse( typeof( TEnum ), strDataColumns[ nColumn ], true);
		}
		catch ( ArgumentException )
		{
			strError += string.Format("~_~ Wrong bool Value setting ( [{0},{1}] : {2} ) ", nColumn, nRow, strDataColumns[ nColumn ] );
			val = (TEnum)Enum.ToObject( typeof( TEnum ), 0 );
		}

		return val;
	}

	/// <summary>
	/// Splits a cell on ';', e.g. "3;5;9" gives three strings; "NULL" gives an empty array.
	/// </summary>
	protected string[] getArrayString( string strArg )
	{
		if (strArg == "NULL") return new string[0];

		char[] delim = { ';' };
		return strArg.Split( delim );
	}
}
