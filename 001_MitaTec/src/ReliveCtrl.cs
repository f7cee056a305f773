/*
 * Global holder that creates the revive prompt. Init must store the parent object first; after
 * that, each ShowReliveUi call adds a new copy of the UI/Relive prefab under that parent, and does
 * nothing when the prefab fails to load.
 */
using UnityEngine;

public class ReliveCtrl {

	#region //--------事件--------
	private static  ReliveCtrl  m_Instance = new ReliveCtrl();
	public  static  ReliveCtrl  Instance { get { return m_Instance; }}
#endregion  



	GameObject  m_FatherGo;

	//----------------------------------------------------------------------------------------------
	public void Init(GameObject father)
	{
		m_FatherGo = father;
	}

	//----------------------------------------------------------------------------------------------
	public void ShowReliveUi()
	{
		GameObject go = MitaTec.ResourceSystem.GetSharedResource("UI/Relive") as GameObject;
		if (null != go) 
		{
			go = NGUITools.AddChild(m_FatherGo, go);
		}
	}

	
}
