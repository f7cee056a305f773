/*
 * Publishes m_curChapter on receive_chapter_change each time this object is enabled.
 */
using MitaTec;
using UnityEngine;

public class StarAwardCurChapt : UIBase {
	public int m_curChapter = 0;
	
	protected override void OnEnableImpl () {
		LogicForGfxThread.EventForGfx.Publish("receive_chapter_change","chapter",m_curChapter);
	}
}
