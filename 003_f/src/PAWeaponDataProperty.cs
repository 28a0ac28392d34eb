/** 
 * @file    PAWeaponDataProperty.cs
 * @brief   무기 데이터 프로퍼티.
 */

/**
 * @class   PAWeaponDataProperty
 * @brief   무기 데이터 프로퍼티
 */
public class PAWeaponDataProperty
{
    private uint    m_weaponID;
    private string  m_weaponName;
    private int     m_soundType;
    /// <summary>
    /// Level is unsigned here, while the CSV table holds it as int, so callers converting between
    /// them must cast.
    /// </summary>
    private uint    m_weaponLevel;
    private int     m_victoryProbability;
    private int     m_pocketBonus;

	/// <summary>
    /// 생성자
	/// </summary>
    public PAWeaponDataProperty( uint id, string name, int soundType, uint level, int vicProb, int pockBonus )
	{
	    m_weaponID           = id;
        m_weaponName         = name;
        m_soundType          = soundType;
        m_weaponLevel        = level;
        m_victoryProbability = vicProb;
        m_pocketBonus        = pockBonus;
	}
#region Property
    /// <summary>
    /// get WeaponID
    /// </summary>
    public uint WeaponID
    {
        get
        {
            return  m_weaponID;
        }
    }

    /// <summary>
    /// get WeaponName
    /// </summary>
    public string WeaponName
    {
        get
        {
            return  m_weaponName;
        }
    }

    /// <summary>
    /// get SoundType
    /// </summary>
    public int SoundType
    {
        get
        {
            return  m_soundType;
        }
    }
    
    /// <summary>
    /// get WeaponLevel
    /// </summary>
    public uint WeaponLevel
    {
        get
        {
            return  m_weaponLevel;
        }
    }
    
    /// <summary>
    /// get VictoryProbability
    /// </summary>
    public int VictoryProbability
    {
        get
        {
            return  m_victoryProbability;
        }
    }
    
    /// <summary>
    /// get PocketBonus
    /// </summary>
    public int PocketBonus
    {
        get
        {
            return  m_pocketBonus;
        }
    }
#endregion    
}
