using UnityEngine;


public enum PanelType
{
	/// <summary>
	/// MySelf is 0 and is what an unset PanelType holds.
	/// </summary>
	MySelf,					// 我的
	Enemy,					// 敌人
}
