/*
 * Draws one row in a list of server areas. It stores a group id and shows either a fixed
 * recommended-area string or a numeric range, coloring the label and toggling a flag when
 * selected. A click passes the stored id to the nearest parent UIServerSelect.
 */
using UnityEngine;

public class UIServerContentsItem : MonoBehaviour {
	public UILabel lblItem;
	public GameObject chosenFlag;
	public Color selectColor;
	public Color defaultColor;

	/// <summary>
	/// Stays -1 until SetRecommendItem or SetContentItem runs, and OnClick sends it unchanged.
	/// </summary>
	private int m_GroupId = -1;

    void Start () {
	
	}
	
	void Update () {
	
	}

	void OnClick(){
		UIServerSelect selectTemp = NGUITools.FindInParents<UIServerSelect>(gameObject);
		if (null != selectTemp)
		{
			selectTemp.SetCurrentServerArea(m_GroupId);
		}
	}

	internal void SetRecommendItem(int groupId){
		m_GroupId = groupId;
		string str = Dict.Get("StrDictionary_String_184");
		if (null != lblItem)
		{
			lblItem.text = str.Trim();
		}
	}

	internal void SetContentItem(int groupId, int totleCount, int countPerContent){
		m_GroupId = groupId;
		// Groups are 1-based, so group 3 with countPerContent 10 and totleCount 10 gives min 21
		// and max 30.
		int min = ((groupId - 1) * countPerContent) + 1;
		int max = min + totleCount - 1;
		string str = string.Format("{0}--{1}", min, max);
		str += Dict.Get("StrDictionary_String_169");
		if (null != lblItem)
		{
			lblItem.text = str;
		}
	}

	internal int GetGroupId(){
		return m_GroupId;
	}

	internal void SetState(bool selected){
		Color tmpColor = selected ? selectColor : defaultColor;
		if (null != lblItem)
		{
			lblItem.color = tmpColor;
		}
		
		if (null != chosenFlag)
		{
			NGUITools.SetActive(chosenFlag,selected);
		}
	}
}
