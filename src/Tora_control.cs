/*
 * Destroys this object once its y position falls to -1.5 or below.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tora_control : MonoBehaviour 
{
	//Start
	void Start () 
	{
	}
	
	//Update
	void Update () 
	{
		if(transform.position.y <= -1.5f)
		{
			Destroy(this.gameObject);
		}
	}
}
