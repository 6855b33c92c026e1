/*
 * Every 60 frames, this moves the spawner to a random x between -2.8 and 2.8 and spawns KamoPref
 * or ToraPref there with about even odds.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToraCreate : MonoBehaviour 
{
	public GameObject ToraPref;
	public GameObject KamoPref;
	
	private int tr_cnt;
	
	//Start
	void Start () 
	{
	}
	
	//Update
	void Update () 
	{
		//虎生成 位置
		tr_cnt++;
		
		// The counter counts frames, not seconds, so the spawn rate follows the frame rate.
		if(tr_cnt >= 60)
		{
			Vector3 pos_place = transform.position;
			transform.position = new Vector3(Random.Range(-2.8f,2.8f),pos_place.y,pos_place.z);
			if(Random.Range(0f , 20f) >= 10f)
			{
				Instantiate(KamoPref,transform.position,transform.rotation);
			}
			else
			{
				Instantiate(ToraPref,transform.position,transform.rotation);
			}
			
			tr_cnt = 0;
		}
	}
}
