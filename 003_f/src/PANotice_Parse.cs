using UnityEngine;
using LitJson;

public partial class PANotice : MonoBehaviour
{
	/// <summary>
	/// Reads the reply of m_Url: a JSON object whose m_StringSuccess field is true and whose
	/// m_StringArticles array holds one object per headline, with m_StringCategory, m_StringTitle
	/// and m_StringUrl fields, each URL-unescaped when its Use...UnescapeURL switch is on. A reply
	/// that is not such an object, or that has no headline, fails and is retried.
	/// </summary>
	void ParseNotice(string strText)
	{
		m_ListNotice.Clear();

		try
		{
			JsonData jsonData = JsonMapper.ToObject(strText);

			if (jsonData[m_StringSuccess].ToString().ToLower() == "true")
			{
				JsonData jsonArticles = jsonData[m_StringArticles];

				for (int count = 0; count < jsonArticles.Count; ++count)
				{
					NoticeClass notice = new NoticeClass();
					notice.m_strCategory = GetNoticeField(jsonArticles[count], m_StringCategory, m_StringCategoryUseUnescapeURL);
					notice.m_strTitle = GetNoticeField(jsonArticles[count], m_StringTitle, m_StringTitleUseUnescapeURL);
					notice.m_strURL = GetNoticeField(jsonArticles[count], m_StringUrl, m_StringUrlUseUnescapeURL);

					m_ListNotice.Add(notice);
				}
			}
		}
		catch (System.Exception exception)
		{
			Debug.LogError(exception.ToString());
			m_ListNotice.Clear();
		}

		if (m_ListNotice.Count > 0)
		{
			LoadSuccess();
		}
		else
		{
			LoadFailed();
		}
	}

	string GetNoticeField(JsonData jsonArticle, string strKey, bool bUseUnescapeURL)
	{
		string strValue = jsonArticle[strKey].ToString();

		if (bUseUnescapeURL == true)
		{
			strValue = WWW.UnEscapeURL(strValue);
		}

		return strValue;
	}
}
