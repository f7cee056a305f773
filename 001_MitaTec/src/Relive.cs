/*
 * Revive prompt: its button publishes the ge_player_relive logic event, then destroys the prompt's
 * own object so it acts once.
 */
using MitaTec;
using UnityEngine;

public class Relive : UIBase {

	#region //--------事件--------
	protected override void StartImpl()
	{
		
	}
	#endregion

	//----------------------------------------------------------------------------------------------
	protected override void UpdateImpl()
	{
		
	}

	//----------------------------------------------------------------------------------------------
	public void OnBtnClick()
	{
		LogicForGfxThread.PublishLogicEvent("ge_player_relive", "player");
		NGUITools.Destroy(gameObject);
	}

}
