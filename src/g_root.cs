/*
 * This is the title-screen controller. All game state lives in static fields, so it carries over
 * to the scene that gets loaded. Start caches the screen size and reveals the continue button when
 * the PlayerPrefs flag is 1. PushStartBt resets every static to its starting value, while LoadGame
 * restores most of them from PlayerPrefs and zeroes the per-session counters. Both play a sound
 * and then pick Game_02 or Game_01 by aspect ratio.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class g_root : MonoBehaviour 
{
	/// <summary>
	/// Statics belong to the class, not this instance, so they outlive this scene's objects and are
	/// read by scripts in later scenes.
	/// </summary>
	public static int item_a = 0;
	public static int item_b = 0;
	public static int item_c = 0;
	public static int item_d = 0;
	public static int item_e = 0;
	public static int item_f = 0;
	public static int item_g = 0;
	public static int item_h = 0;
	public static int item_i = 0;
	public static int item_j = 0;
	
	public static int move_r = 17;
	public static int move_l = 0;
	public static int move_d = 0;
	
	public static int ichi = 1;
	public static int hand = 0;
	public static int s_cnt = 0;
	public static int bt_l_cnt = 0;
	
	public static int pass_a = 0;
	public static int pass_b = 0;
	public static int pass_c = 0;
	public static int pass_d = 0;
	public static int pass_e = 0;
	
	public static int medal_a = 0;
	public static int medal_b = 0;
	public static int medal_c = 0;
	public static int medal_d = 0;
	public static int medal_e = 0;
	public static int medal_f = 0;
	
	public static int mita = 0;
	public static int se_on = 0;
	
	public static int save_on = 1;
	private int d_check;
	
	/// <summary>
	/// Read once in Start, so a later rotation or resize does not change which scene is picked.
	/// </summary>
	int width;  // スクリーンの幅を取得
	int height;  // スクリーンの高さを取得
	
	public GameObject ContButton;
	public GameObject PrivacyPage;

	public AudioSource sound01;
	
	//Start
	void Start () 
	{
		width = Screen.width;
		height = Screen.height;
		// This overwrites any AudioSource assigned in the Inspector with the component on this
		// same object.
		sound01 = GetComponent<AudioSource>();
		// This setting is global, so only one touch is reported in every later scene too.
		Input.multiTouchEnabled = false;
		// GetInt returns 0 for a missing key, so on a first launch the continue button keeps its
		// scene state.
		d_check = PlayerPrefs.GetInt("CHO_12_d_check");
		if(d_check == 1)
		{
			ContButton.SetActive(true);
		}
	}
	
	//Update
	void Update () 
	{
	}
	
	//ボタン1:NewGameへ
	public void  PushStartBt () 
	{
		item_a = 0;
		item_b = 0;
		item_c = 0;
		item_d = 0;
		item_e = 0;
		item_f = 0;
		item_g = 0;
		item_h = 0;
		item_i = 0;
		item_j = 0;
			
		move_r = 17;
		move_l = 0;
		move_d = 0;
		
		ichi = 1;
		hand = 0;
		s_cnt = 0;
		bt_l_cnt = 0;
		
		pass_a = 0;
		pass_b = 0;
		pass_c = 0;
		pass_d = 0;
		pass_e = 0;
		
		medal_a = 0;
		medal_b = 0;
		medal_c = 0;
		medal_d = 0;
		medal_e = 0;
		medal_f = 0;
		
		mita = 0;
		se_on = 0;
		save_on = 1;
		
		sound01.PlayOneShot(sound01.clip);
		
		// The Game_02 branch runs when height/width is under 1.6. For example, 1080x1920 gives
		// 1728 > 1920, which is false, so Game_01 loads; 1080x1620 gives 1728 > 1620, so Game_02
		// loads.
		if(width*1.6f > height)
		{
			SceneManager.LoadScene("Game_02");
		}
		else
		{
			SceneManager.LoadScene("Game_01");
		}
	}
	
	//ボタン42:続きから
	public void  LoadGame () 
	{
		item_a = PlayerPrefs.GetInt("CHO_12_item_a");
		item_b = PlayerPrefs.GetInt("CHO_12_item_b");
		item_c = PlayerPrefs.GetInt("CHO_12_item_c");
		item_d = PlayerPrefs.GetInt("CHO_12_item_d");
		item_e = PlayerPrefs.GetInt("CHO_12_item_e");
		item_f = PlayerPrefs.GetInt("CHO_12_item_f");
		item_g = PlayerPrefs.GetInt("CHO_12_item_g");
		item_h = PlayerPrefs.GetInt("CHO_12_item_h");
		item_i = PlayerPrefs.GetInt("CHO_12_item_i");
		item_j = PlayerPrefs.GetInt("CHO_12_item_j");
		
		// A missing key yields 0 here, not the 17 that PushStartBt sets.
		move_r = PlayerPrefs.GetInt("CHO_12_move_r");
		move_l = PlayerPrefs.GetInt("CHO_12_move_l");
		move_d = PlayerPrefs.GetInt("CHO_12_move_d");
		
		ichi = PlayerPrefs.GetInt("CHO_12_ichi");
		
		pass_a = PlayerPrefs.GetInt("CHO_12_pass_a");
		pass_b = PlayerPrefs.GetInt("CHO_12_pass_b");
		pass_c = PlayerPrefs.GetInt("CHO_12_pass_c");
		pass_d = PlayerPrefs.GetInt("CHO_12_pass_d");
		pass_e = PlayerPrefs.GetInt("CHO_12_pass_e");
		
		medal_a = PlayerPrefs.GetInt("CHO_12_medal_a");
		medal_b = PlayerPrefs.GetInt("CHO_12_medal_b");
		medal_c = PlayerPrefs.GetInt("CHO_12_medal_c");
		medal_d = PlayerPrefs.GetInt("CHO_12_medal_d");
		medal_e = PlayerPrefs.GetInt("CHO_12_medal_e");
		medal_f = PlayerPrefs.GetInt("CHO_12_medal_f");
		
		mita = PlayerPrefs.GetInt("CHO_12_mita");
		se_on = PlayerPrefs.GetInt("CHO_12_se_on");
		
		// These counters are not stored in PlayerPrefs, so a continued game starts them at zero,
		// as a new game does.
		hand = 0;
		s_cnt = 0;
		bt_l_cnt = 0;
		
		save_on = 1;
		
		sound01.PlayOneShot(sound01.clip);
		
		if(width*1.6f > height)
		{
			SceneManager.LoadScene("Game_02");
		}
		else
		{
			SceneManager.LoadScene("Game_01");
		}
	}
	
	//会社HPに移行
	public void EvviLor()
	{
		// Opens an external store page through the system browser or store app.
		Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
	}
	
	//ボタン とじる
	public void CloseGame()
	{
		// Has no effect in the Unity editor; it only closes a built player.
		Application.Quit();
	}
	
	//ボタン プライバシーポリシー
	public void PrivacyPolicy()
	{
		PrivacyPage.SetActive(true);
	}
	
	//ボタン 閉じる
	public void PrivacyClose()
	{
		PrivacyPage.SetActive(false);
	}
}
