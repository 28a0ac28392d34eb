/*
 * Loads localized text tables from an asset bundle and serves lookups by table and key. It also
 * builds skill descriptions whose placeholders are filled from skill data. Awake requests the
 * bundle, and the load callback fills eight string dictionaries, copies the credit text bytes and
 * unloads the bundle. Only after that does it publish Instance, so Instance is null until a load
 * succeeds and callers must check it. GetTextsBySkillId tokenizes a description and hands each
 * placeholder to getTextFromSkillTable, which reads the skill table.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class PADataManager : MonoBehaviour {
    public enum PADataType
    {
        CommonText,
        SkillText,
        ItemText,
		NpcText,
        QuestText,
        TipText,
        LocalText,
        AchievementText,
    }

    /// <summary>
    /// Common text entries that are looked up by number; the value is the entry's numeric key.
    /// </summary>
    public enum CommonTextFileIndex
    {
        Text_ItemInventory_Full,
        CantSelect_UnableCharacter,
    }

	private static PADataManager m_instance	= null;
	public static PADataManager Instance
	{
		get
		{
			return m_instance;
		}
	}
    
    private Dictionary<string, string> CommonText = new Dictionary<string, string>();
    private Dictionary<string, string> SkillText = new Dictionary<string, string>();
    private Dictionary<string, string> ItemText = new Dictionary<string, string>();    
	private Dictionary<string, string> NpcText = new Dictionary<string, string>(); 
    private Dictionary<string, string> QuestText = new Dictionary<string, string>();
    private Dictionary<string, string> TipText = new Dictionary<string, string>();
    private Dictionary<string, string> LocalText = new Dictionary<string, string>();
    private Dictionary<string, string> AchievementText = new Dictionary<string, string>();

    byte[] m_aCreditTextBytes;
    
    public byte[] CreditTextBytes
    {
        get {return m_aCreditTextBytes;}
    }
	
	void Awake()
    {
        initExternalTexts();
    }

    void initExternalTexts()
    {
        LMHAssetBundleManager.Instance.RequestLoadAssetBundle("RALTENORConstTextBundle", onLocalizationTextLoaded, 0);
    }
    void onLocalizationTextLoaded(bool bSuccess, LMHAssetBundleData loadedAssetBundle, string strFileName, int nUserKey)
    {
        // On failure nothing is loaded and Instance stays null.
        if (bSuccess == false)
            return;

        // Reads the bundle's main asset as a GameObject that holds the text asset references.
        LMHTextAssets textAssets = (loadedAssetBundle.m_AssetBundle.mainAsset as GameObject).GetComponent<LMHTextAssets>();

        if (textAssets != null)
        {
            readDic(ref textAssets.CommonTextAsset, ref CommonText);
            readDic(ref textAssets.SkillTextAsset, ref SkillText);
            readDic(ref textAssets.ItemTextAsset, ref ItemText);
            readDic(ref textAssets.NpcTextAsset, ref NpcText);
            readDic(ref textAssets.QuestTextAsset, ref QuestText);
            readDic(ref textAssets.TipTextAsset, ref TipText);
            readDic(ref textAssets.LocalTextAsset, ref LocalText);
            readDic(ref textAssets.AchievementTextAsset, ref AchievementText);
            // The credit bytes are copied into an array this manager owns before the bundle is
            // unloaded below.
            byte[] originalBytes = textAssets.CreditTextAsset.bytes;
            m_aCreditTextBytes = new byte[originalBytes.Length];
            originalBytes.CopyTo(m_aCreditTextBytes, 0);
        }
        else
        {
            return;
        }

        loadedAssetBundle.Unload();

        // Instance is published only after the tables are filled. A failed load or a missing
        // component leaves it null, and a second manager loaded later does not replace the first.
        if (m_instance == null)
			m_instance = this;
    }

    /// <summary>
    /// Replaces the target dictionary with the pairs ByteReader parses from the asset; the ref lets
    /// it swap the field itself.
    /// </summary>
    private void readDic(ref TextAsset txtAsset, ref Dictionary<string, string> dic)
    {
        ByteReader byteReader = new ByteReader(txtAsset);
        dic = byteReader.ReadDictionary();
        byteReader = null;
    }

    /// <summary>
    /// Same as above, but parses raw bytes instead of a TextAsset.
    /// </summary>
    private void readDic(byte[] textBytes, ref Dictionary<string, string> dic)
    {
        ByteReader byteReader = new ByteReader(textBytes);
        dic = byteReader.ReadDictionary();
        byteReader = null;
    }

    /// <summary>
    /// Returns empty when the table is null or the type is unknown. It returns null when the key is
    /// missing, since TryGetValue sets its out value to null on a miss.
    /// </summary>
    public string GetText(PADataType dType, string strKey)
    {
        string value = string.Empty;
        switch(dType)
        {
            case PADataType.CommonText:
            {
                if (CommonText == null)
                    return string.Empty;
                CommonText.TryGetValue(strKey, out value);
                return value;
            }

            case PADataType.SkillText:
            {
                if (SkillText == null)
                    return string.Empty;
                SkillText.TryGetValue(strKey, out value);
                return value;
            }
            case PADataType.ItemText:
            {
                if (ItemText == null)
                    return string.Empty;
                ItemText.TryGetValue(strKey, out value);
                return value;
            }
			case PADataType.NpcText:
            {
				if (NpcText == null)
                    return string.Empty;
				NpcText.TryGetValue(strKey, out value);
                return value;
			}
            case PADataType.QuestText:
            {
                if (QuestText == null)
                    return string.Empty;
                QuestText.TryGetValue(strKey, out value);
                return value;
            }
            case PADataType.TipText:
            {
                if (TipText == null)
                    return string.Empty;
                TipText.TryGetValue(strKey, out value);
                return value;
            }
            case PADataType.LocalText:
            {
                if (LocalText == null)
                    return string.Empty;
                LocalText.TryGetValue(strKey, out value);
                return value;
            }
            case PADataType.AchievementText:
            {
                if (AchievementText == null)
                    return string.Empty;
                AchievementText.TryGetValue(strKey, out value);
                return value;
            }
        }
        return value;
    }

    /// <summary>
    /// Text by its numeric key: the tables' keys are strings, so the number is looked up as its
    /// decimal text ("29" for 29), like the numeric keys the string form is given.
    /// </summary>
    public string GetText(PADataType dType, uint nKey)
    {
        return GetText(dType, nKey.ToString());
    }

    /// <summary>
    /// Splits on '&lt;' and then on '&gt;', swaps recognized placeholders and joins the pieces with
    /// the brackets removed. With min damage 10 and max 20, "Deals &lt;P1&gt;~&lt;P2&gt;" becomes
    /// "Deals 10~20". P1 and P2 match in any case, tokens starting with Name*-5 go whole to the
    /// evaluator, and null input gives empty.
    /// </summary>
    public string GetTextsBySkillId(UInt32 skillId, string strOriginal)
    {
        if (strOriginal == null)
            return string.Empty;

        string strResult = string.Empty;

        string[] strs = strOriginal.Split('<');
        for(int t = 0; t < strs.Length; ++t)
        {
            string[] strTokens = strs[t].Split('>');
            for (int i = 0; i < strTokens.Length; ++i)
            {
                if (string.Compare(strTokens[i].ToUpper(), "P1") == 0 )
                {
                    strTokens[i] = getTextFromSkillTable(skillId, "P1");
                }
                else if (string.Compare(strTokens[i].ToUpper(), "P2") == 0)
                {
                    strTokens[i] = getTextFromSkillTable(skillId, "P2");
                }
                else if (string.Compare(strTokens[i].ToUpper(), "Name*-5") == 0)
                {
                    strTokens[i] = getTextFromSkillTable(skillId, "Name*-5");
                }
                else if (strTokens[i].StartsWith("Name*-5"))
                {
                    strTokens[i] = getTextFromSkillTable(skillId, strTokens[i]);
                }

                strResult = string.Format("{0}{1}", strResult, strTokens[i]);
            }
        }

        return strResult;
    }
    
    /// <summary>
    /// An unknown skill id returns the parameter unchanged, so the raw token text appears in the
    /// output.
    /// </summary>
    private string getTextFromSkillTable(UInt32 skillId, string strParam)
    {
        LMHDataTable_Skill.LMHSkillData skillData = LMHDataTableManager.Instance.SkillTable.GetSkillData(skillId);

        if (skillData == null)
            return strParam;

        if(string.Compare(strParam, "P1") == 0)
        {
            return skillData.m_DAMAGE_MIN.ToString();
        }
        else if(string.Compare(strParam, "P2") == 0)
        {
            return skillData.m_DAMAGE_MAX.ToString();
        }
        else if (string.Compare(strParam, "Name*-5") == 0)
        {
            return skillData.m_Condition.m_CONDITION_VALUE.ToString();
        }

        // Evaluates a Name*-5 prefix followed by a factor or a factor-offset pair, starting from
        // the condition value. With a condition value of 30, "Name*-5*1.5" gives 45 and
        // "Name*-5*2-1" gives 30*2-1 = 59.
        float fResult = 0;

        string strRest = strParam;
        if (strParam.StartsWith("Name*-5"))
        {
            fResult = skillData.m_Condition.m_CONDITION_VALUE;
            strRest = strParam.Substring("Name*-5".Length).TrimStart('*');
        }

        // Pieces are separated by '*'. A piece with one '-' multiplies, subtracts and returns at
        // once as a truncated integer, and any later pieces are not applied. Plain factors keep
        // multiplying and end as a float string.
        string[] strNames = strRest.Split('*');
        for (int i = 0; i < strNames.Length; ++i)
        {
            string[] strCalc = strNames[i].Split('-');
            if(strCalc.Length == 1)
            {
                if (string.Compare(strCalc[0], "Name*-5") == 0)
                {
                    fResult = skillData.m_Condition.m_CONDITION_VALUE;
                }
                else
                {
                    // Without the Name*-5 prefix fResult starts at 0, so factors alone yield 0.
                    fResult *= float.Parse(strCalc[0]);
                }
            }
            else if(strCalc.Length == 2)
            {
                fResult *= float.Parse(strCalc[0]);
                fResult -= float.Parse(strCalc[1]);
                return ((int)fResult).ToString();
            }
        }

        return fResult.ToString();
    }
}
