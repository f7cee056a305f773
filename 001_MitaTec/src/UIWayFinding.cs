/*
 * Hides the WayFinding window once maxAliveTime seconds have passed after Start, through a delayed
 * Invoke.
 */
using UnityEngine;

public class UIWayFinding : MonoBehaviour {

	public float maxAliveTime = 60f;	//最长播放时间
	// Use this for initialization
	void  Start() {
		Invoke("SelfDestroy",maxAliveTime);
	}
	
	void SelfDestroy()
    {
		UIManager.Instance.HideWindowByName ("WayFinding");

	}
}
