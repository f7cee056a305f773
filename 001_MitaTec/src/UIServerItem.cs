/*
 * Shows one server's id, name and state sprite, and a click asks the nearest parent UIServerSelect
 * to tween up with this server's id. Until SetServerInfo runs, the click sends id 0.
 */
using UnityEngine;


public class UIServerItem : UIBase 
{	
	public UILabel lblId;
	public UILabel lblName;

	public UISprite m_state;

    protected override void StartImpl () {
	
	}
	
	protected override void UpdateImpl () {
	
	}

	void OnClick(){
		UIServerSelect selectTemp = NGUITools.FindInParents<UIServerSelect>(gameObject);
		if(selectTemp != null)
		{
			selectTemp.TweenUpwards(ServerId);
		}
	}
		

	int m_ServerId = 0;
	public int ServerId{
		get{return m_ServerId;}
		set{m_ServerId = value;}
	}


	public void SetServerInfo(int id, string serverName, string state)
	{
		ServerId = id;

		if(lblId != null)
		{
			// If the dictionary lookup returns null, the id is shown without the suffix.
			string idDesc = Dict.Get("StrDictionary_String_169");
			if(idDesc != null)
			{
				lblId.text = string.Empty + id + idDesc;
			}
			else
			{
				lblId.text = string.Empty + id;
			}	
		}

		if(lblName != null)
		{
			lblName.text = string.Empty + serverName;
		}

		if(m_state != null)
		{
			m_state.spriteName = state;
		}
	}
}
