using UnityEngine;
using UnityEngine.UI;

public class SerifuBt : MonoBehaviour 
{
	//Start
	void Start () 
	{
	}
	
	//Update
	void Update () 
	{
		// The right button highlight and the duck's speech panels share s_cnt: it counts down one
		// step per frame, and when it reaches 0 the panel hides itself.
		if(g_root.s_cnt >= 1)
		{
			g_root.s_cnt--;
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}
}
