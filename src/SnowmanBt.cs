/*
 * Decrements g_root.bt_l_cnt each frame while positive, then deactivates this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class SnowmanBt : MonoBehaviour 
{
	//Start
	void Start () 
	{
	}
	
	//Update
	void Update () 
	{
		if(g_root.bt_l_cnt >= 1)
		{
			g_root.bt_l_cnt--;
		}
		else
		{
			this.gameObject.SetActive(false);
		}
	}
}
