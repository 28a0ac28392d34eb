/*
 * Base popup whose virtual Open and Close return early when the object's active state already
 * matches.
 */
using UnityEngine;

public class LMHGameUI_Popup : MonoBehaviour
{
	public GameObject m_GO_BlackBg;
	
	public virtual void Open( GameObject owner )
	{
		if( true == gameObject.activeSelf )
		{
			return;
		}
	}
	
	public virtual void Close()
	{
		if( false == gameObject.activeSelf )
		{
			return;
		}
	}
}
