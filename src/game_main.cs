/*
 * Runs one escape-room scene. Each public method is a UI button handler that reads and writes the
 * shared g_root fields. DisplayMap turns the current view number g_root.ichi into a position for
 * the AllMap layer and a set of arrow exits. Start rebuilds the scene from g_root before any
 * handler runs: which objects show, which items are held or used, and the sound mode. Item flags
 * follow one pattern: 0 means not picked up, 1 means held with an inventory icon, and 2 means used
 * in the scene. g_root.hand holds the selected icon, puzzle handlers set pass flags and jump to
 * the opened view, and SaveGame writes the g_root fields to PlayerPrefs unless save_on blocks it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Must sit on a GameObject that also carries at least eleven AudioSource components, because Start
/// reads them by index 0 through 10.
/// </summary>
public class game_main : MonoBehaviour
{

	/// <summary>
	/// Holds every view in one layer, and DisplayMap slides it by a fixed offset per view number.
	/// </summary>
	public GameObject AllMap;
	/// <summary>
	/// Handlers slide this window sideways to pick what it shows. They use x 0 in itemUPback and
	/// ContinueGame, and 1000 times the item's letter position for item details (1000 for A through
	/// 10000 for J). CloseChoise uses 11000 and SaveGame uses 12000.
	/// </summary>
	public GameObject ItemUpWindow;
	/// <summary>
	/// Each arrow shows only while its matching g_root.move_l, move_r or move_d is nonzero, and
	/// Start and DisplayMap keep that in step.
	/// </summary>
	public GameObject BtLeft;
	public GameObject BtRight;
	public GameObject BtDown;
	public GameObject Serifu001;
	public GameObject Serifu002;
	public GameObject Medal_A;
	public GameObject Medal_B;
	public GameObject Medal_C;
	public GameObject Medal_D;
	public GameObject Medal_E;
	public GameObject Medal_F_S;
	public GameObject Medal_F;
	public GameObject Denchi;
	/// <summary>
	/// Shown when item_b reaches 2, both at pickup use in c1225_denchi and when Start restores a
	/// saved state.
	/// </summary>
	public GameObject Denchi_Use;
	public GameObject Kuma_S;
	public GameObject Kuma;
	public GameObject Kuma_Y;
	public GameObject Leaf;
	public GameObject Leaf_Use_SS;
	public GameObject Leaf_Use_S;
	public GameObject Leaf_Use;
	public GameObject Himawari;
	public GameObject Hamster;
	public GameObject Panel;
	public GameObject Panel_Use_SS;
	public GameObject Panel_Use_S;
	public GameObject Book;
	public GameObject Book_Use;
	public GameObject MiniKey_Use;
	public GameObject DeguchiKey;
	public GameObject Sayuu_L;
	public GameObject Sayuu_R;
	/// <summary>
	/// Shown once the exit key is used, and restored by Start when item_h is 2.
	/// </summary>
	public GameObject DoorOpen;
	public GameObject DoorAnime;
	public GameObject Ueki;
	public GameObject HamsterAnime;

	/// <summary>
	/// The four dial buttons appear once item G is used in c1205_minikey, and Start shows them
	/// again when item_g is 2.
	/// </summary>
	public GameObject DialBt_01;
	public GameObject DialBt_02;
	public GameObject DialBt_03;
	public GameObject DialBt_04;

	/// <summary>
	/// Hidden whenever se_on is not 0.
	/// </summary>
	public GameObject BgmCtr;
	/// <summary>
	/// Label of the sound button, set to "BGM\nSE", "SE" or "MUTE" to match se_on.
	/// </summary>
	public GameObject SeText;

	/// <summary>
	/// One inventory icon per item flag; Icon_A to Icon_J select them by setting g_root.hand to 1
	/// through 10.
	/// </summary>
	public GameObject ItemICon_A;
	public GameObject ItemICon_B;
	public GameObject ItemICon_C;
	public GameObject ItemICon_D;
	public GameObject ItemICon_E;
	public GameObject ItemICon_F;
	public GameObject ItemICon_G;
	public GameObject ItemICon_H;
	public GameObject ItemICon_I;
	public GameObject ItemICon_J;
	/// <summary>
	/// Frame placed over the selected icon and hidden again whenever the held item is used.
	/// </summary>
	public GameObject ItemICon_Waku;
	/// <summary>
	/// Both texts show the medal count as "×" followed by g_root.item_a.
	/// </summary>
	public GameObject MedalTextUP;
	public GameObject MedalTextIcon;

	/// <summary>
	/// Current digit of each of the three wheels of four dial locks. Start zeroes them, so dial
	/// positions are not kept across scene loads.
	/// </summary>
	public int[] dial_a = new int[ 3 ];
	public int[] dial_c = new int[ 3 ];
	public int[] dial_d = new int[ 3 ];
	public int[] dial_e = new int[ 3 ];
	
	public GameObject[] ButtonDial_A = new GameObject[ 3 ];
	/// <summary>
	/// Indexed by the digit in dial_a, so it needs a sprite for every value 0 to 9.
	/// </summary>
	public Sprite[] Dial_A_Pic = new Sprite[ 10 ];

	public GameObject[] ButtonDial_C = new GameObject[ 3 ];
	/// <summary>
	/// Indexed by the dial_c digit, which runs 0 to 7.
	/// </summary>
	public Sprite[] Dial_C_Pic = new Sprite[ 8 ];

	public GameObject[] ButtonDial_D = new GameObject[ 3 ];
	/// <summary>
	/// Indexed by the dial_d digit, which runs 0 to 5.
	/// </summary>
	public Sprite[] Dial_D_Pic = new Sprite[ 6 ];

	public GameObject[] ButtonDial_E = new GameObject[ 3 ];
	public Sprite[] Dial_E_Pic = new Sprite[ 7 ];

	/// <summary>
	/// Holds the last five left or right presses of the c1213 puzzle, oldest first; Z fills slots
	/// not yet pressed.
	/// </summary>
	private string chk_m = "ZZZZZ";
	/// <summary>
	/// Scratch value that the kettei handlers build from three dial digits.
	/// </summary>
	private int chk;
	/// <summary>
	/// These are read once in Start. A later resize or rotation does not update width and height.
	/// </summary>
	private int width;
	private int height;

	/// <summary>
	/// Assigned in Start from the GetComponents order, where an inline note labels each.
	/// </summary>
	AudioSource sound01;
	AudioSource sound02;
	AudioSource sound03;
	AudioSource sound04;
	AudioSource sound05;
	AudioSource sound06;
	AudioSource sound07;
	AudioSource sound08;
	AudioSource sound09;
	AudioSource sound10;
	AudioSource sound11;








    //================================================================
	void Start()
	{
		width = Screen.width;
		height = Screen.height;

		// Resets the dial digits every time the scene starts.
		dial_a[ 0 ] = 0;
		dial_a[ 1 ] = 0;
		dial_a[ 2 ] = 0;

		dial_c[ 0 ] = 0;
		dial_c[ 1 ] = 0;
		dial_c[ 2 ] = 0;

		dial_d[ 0 ] = 0;
		dial_d[ 1 ] = 0;
		dial_d[ 2 ] = 0;

		dial_e[ 0 ] = 0;
		dial_e[ 1 ] = 0;
		dial_e[ 2 ] = 0;

		// Turns off multi-touch so only one touch is reported at a time.
		Input.multiTouchEnabled = false;


		// Hides the arrows for exits that the saved move values mark as none. DisplayMap below
		// recomputes the exits for the current view, but leaves them as saved if ichi matches none
		// of its cases.
		if ( g_root.move_l == 0 )
		{
			BtLeft.SetActive( false );
		}

		if ( g_root.move_r == 0 )
		{
			BtRight.SetActive( false );
		}

		if ( g_root.move_d == 0 )
		{
			BtDown.SetActive( false );
		}

		// Positions the map for the saved view before the item and medal state is applied.
		DisplayMap();


		// Six medals raise item_a to at most 6, and 7 means they were spent at c1211_medal. At 7
		// the icon stays hidden, as it does at 0.
		if ( g_root.item_a >= 1 && g_root.item_a <= 6 )
		{
			ItemICon_A.SetActive( true );
			MedalTextUP.GetComponent< Text >().text = "×" + g_root.item_a;
			MedalTextIcon.GetComponent< Text >().text = "×" + g_root.item_a;
			
		}

		// A flag of 1 means the item is carried, so its icon shows.
		if ( g_root.item_b == 1 )
		{
			ItemICon_B.SetActive( true );
		}

		if ( g_root.item_c == 1 )
		{
			ItemICon_C.SetActive( true );
		}

		if ( g_root.item_d == 1 )
		{
			ItemICon_D.SetActive( true );
		}

		if ( g_root.item_e == 1 )
		{
			ItemICon_E.SetActive( true );
		}

		if ( g_root.item_f == 1 )
		{
			ItemICon_F.SetActive( true );
		}

		if ( g_root.item_g == 1 )
		{
			ItemICon_G.SetActive( true );
		}

		if ( g_root.item_h == 1 )
		{
			ItemICon_H.SetActive( true );
		}

		if ( g_root.item_i == 1 )
		{
			ItemICon_I.SetActive( true );
		}

		if ( g_root.item_j == 1 )
		{
			ItemICon_J.SetActive( true );
		}



		// A flag of 2 means the item was used, so the objects its use revealed are shown again.
		if ( g_root.item_b == 2 )
		{
			Denchi_Use.SetActive( true );
			Kuma.SetActive( true );
			Kuma_S.SetActive( true );
			Kuma_Y.SetActive( true );

		}

		if ( g_root.item_c == 2 )
		{
			
			Leaf_Use_SS.SetActive( true );
			Leaf_Use_S.SetActive( true );
			Leaf_Use.SetActive( true );
		}

		if ( g_root.item_d == 2 )
		{
			Hamster.SetActive( true );
		}

		if ( g_root.item_e == 2 )
		{
			
			Panel_Use_SS.SetActive( true );
			Panel_Use_S.SetActive( true );
		}

		if ( g_root.item_f == 2 )
		{
			Book_Use.SetActive( true );
		}

		if ( g_root.item_g == 2 )
		{
			MiniKey_Use.SetActive( true );
			DialBt_01.SetActive( true );
			DialBt_02.SetActive( true );
			DialBt_03.SetActive( true );
			DialBt_04.SetActive( true );
		}

		if ( g_root.item_h == 2 )
		{
			DoorOpen.SetActive( true );
		}

		// A nonzero medal flag means the medal was collected, so its pickup object is removed.
		if ( g_root.medal_a != 0 )
		{
			Medal_A.SetActive( false );
		}

		if ( g_root.medal_b != 0 )
		{
			Medal_B.SetActive( false );
		}

		if ( g_root.medal_c != 0 )
		{
			Medal_C.SetActive( false );
		}

		if ( g_root.medal_d != 0 )
		{
			Medal_D.SetActive( false );
		}

		if ( g_root.medal_e != 0 )
		{
			Medal_E.SetActive( false );
		}

		if ( g_root.medal_f != 0 )
		{
			Medal_F.SetActive( false );
			Medal_F_S.SetActive( false );
		}

		// Any nonzero item flag, whether held or used, removes that item's pickup object from the
		// scene.
		if ( g_root.item_b != 0 )
		{
			Denchi.SetActive( false );
		}

		if ( g_root.item_c != 0 )
		{
			Leaf.SetActive( false );
		}

		if ( g_root.item_d != 0 )
		{
			Himawari.SetActive( false );
		}

		if ( g_root.item_e != 0 )
		{
			Panel.SetActive( false );
		}

		if ( g_root.item_f != 0 )
		{
			Book.SetActive( false );
		}

		if ( g_root.item_h != 0 )
		{
			DeguchiKey.SetActive( false );
		}

		// mita reaches 2 only when both the hamster view and medal_f conditions in c1232 are met,
		// and Ueki stays hidden after that.
		if ( g_root.mita == 2 )
		{
			Ueki.SetActive( false );
		}
		
		
		// se_on 0 gives full volume with BgmCtr shown, 1 hides BgmCtr, and 2 also sets the
		// listener volume to zero. seButton cycles through these three modes.
		if ( g_root.se_on == 0 )
		{
			AudioListener.volume = 1.0f;
			SeText.GetComponent< Text >().text = "BGM\nSE";
		}
		else
		{
			SeText.GetComponent< Text >().text = "SE";
			BgmCtr.SetActive( false );

			if ( g_root.se_on == 2 )
			{
				AudioListener.volume = 0.0f;
				SeText.GetComponent< Text >().text = "MUTE";
			}
		}
		

		// Re-enables saving on every scene start, because the ending door and the two animation
		// events set save_on to 1.
		g_root.save_on = 0;
		// The index order below must match the order of the AudioSource components on this object.
		AudioSource[] audioSources = GetComponents< AudioSource >();
		sound01 = audioSources[ 0 ]; // 選択音
		sound02 = audioSources[ 1 ]; // 選択音
		sound03 = audioSources[ 2 ]; // 入手
		sound04 = audioSources[ 3 ]; // NOGO
		sound05 = audioSources[ 4 ]; // SAVE
		sound06 = audioSources[ 5 ]; // 引き出し音
		sound07 = audioSources[ 6 ]; // 解除
		sound08 = audioSources[ 7 ]; // NG
		sound09 = audioSources[ 8 ]; // ドア
		sound10 = audioSources[ 9 ]; // サユウ
		sound11 = audioSources[ 10 ]; // クリックのみ
	}



    //================================================================
	void Update()
	{
	}





    //================================================================
    //  持ち物ウィンドウ戻る
    //================================================================
	public void itemUPback()
	{
		// Returns ItemUpWindow to x 0, the same position ContinueGame uses.
		ItemUpWindow.transform.localPosition = new Vector3( 0.0f, 0.0f, 0.0f );
	}






    //================================================================
    //  部屋の移動
    //================================================================
	public void c1201_door()
	{
		
		// item_h 2 means the exit key was used at c1207_keyhole. Without it, tapping the door only
		// shows the locked-door view 7.
		if ( g_root.item_h == 2 )
		{
			// Blocks SaveGame for the rest of this scene while an ending scene loads.
			g_root.save_on = 1;

			// Picks the ending by aspect ratio, using the size read in Start. Example: 1080x1920
			// gives 1728 < 1920, so "Ending" loads. 1080x1600 gives 1728 > 1600, so "Ending_B" loads.
			if ( width * 1.6f > height )
			{
				SceneManager.LoadScene( "Ending_B" );
			}
			else
			{
				SceneManager.LoadScene( "Ending" );
			}
			
		}
		else
		{
			g_root.ichi = 7;
			DisplayMap();
		}
	}


	public void c1201_board()
	{
		g_root.ichi = 38;
		DisplayMap();
	}

	public void c1201_sofa()
	{
		g_root.ichi = 2;
		DisplayMap();
	}

	public void c1201_box()
	{
		
		// pass_e is set by the E dial in c1205_kettei. When it is set the open-window view 6
		// shows, otherwise the sealed view 5.
		if ( g_root.pass_e == 1 )
		{
			sound09.PlayOneShot( sound09.clip );
			g_root.ichi = 6;
		}
		else
		{
			g_root.ichi = 5;
		}

		DisplayMap();
	}

	public void c1201_tana()
	{
		g_root.ichi = 8;
		DisplayMap();
	}

	public void c1202_left()
	{
		sound06.PlayOneShot( sound06.clip );
		g_root.ichi = 4;
		DisplayMap();
	}

	public void c1202_right()
	{
		sound06.PlayOneShot( sound06.clip );
		g_root.ichi = 3;
		DisplayMap();
	}

	public void c1204_medal_a()
	{
		// Every medal handler has this shape and acts only while its flag is 0. It marks the flag
		// 1, adds one to item_a, refreshes both count texts, hides the pickup, shows the medal
		// icon and slides ItemUpWindow to x 1000. A second tap does nothing because the flag is no
		// longer 0.
		if ( g_root.medal_a == 0 )
		{
			sound01.PlayOneShot( sound01.clip );
			g_root.medal_a = 1;
			g_root.item_a++;
			MedalTextUP.GetComponent< Text >().text = "×" + g_root.item_a;
			MedalTextIcon.GetComponent< Text >().text = "×" + g_root.item_a;
			Medal_A.SetActive( false );
			ItemICon_A.SetActive( true );
			ItemUpWindow.transform.localPosition = new Vector3( 1000.0f, 0.0f, 0.0f );
		}
	}


	public void c1205_minikey()
	{
		// Needs item G selected (hand 7). It sets item_g to 2 and reveals the four DialBt buttons
		// that open the E dial.
		if ( g_root.hand == 7 )
		{
			sound03.PlayOneShot( sound03.clip );
			g_root.item_g = 2;
			ItemICon_G.SetActive( false );
			ItemICon_Waku.SetActive( false );
			MiniKey_Use.SetActive( true );
			DialBt_01.SetActive( true );
			DialBt_02.SetActive( true );
			DialBt_03.SetActive( true );
			DialBt_04.SetActive( true );
		}
	}


	public void c1206_key()
	{
		// Picks up the exit key, and its detail panel at x 8000 matches the one Icon_H opens.
		if ( g_root.item_h == 0 )
		{
			sound01.PlayOneShot( sound01.clip );
			g_root.item_h = 1;
			ItemICon_H.SetActive( true );
			DeguchiKey.SetActive( false );
			ItemUpWindow.transform.localPosition = new Vector3( 8000.0f, 0.0f, 0.0f );
		}
	}


	public void c1207_keyhole()
	{
		// With the key selected (hand 8), marks it used, clears every exit, blocks saving and
		// starts DoorAnime. ichi becomes 1, but DisplayMap is not called here, so AllMap stays
		// where it was until another handler calls it.
		if ( g_root.hand == 8 )
		{
			sound03.PlayOneShot( sound03.clip );
			g_root.item_h = 2;
			g_root.hand = 0;
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 0;
			g_root.save_on = 1;
			BtDown.SetActive( false );
			ItemICon_Waku.SetActive( false );
			ItemICon_H.SetActive( false );
			DoorAnime.SetActive( true );
			DoorOpen.SetActive( true );
			g_root.ichi = 1;
		}
	}

	public void c1208_tobira01()
	{
		// Doors 01 to 04 each show the opened view when their puzzle is solved and the locked view
		// otherwise. The door clip plays only on the opened path.
		if ( g_root.pass_a == 1 )
		{
			sound09.PlayOneShot( sound09.clip );
			g_root.ichi = 10;
		}
		else
		{
			g_root.ichi = 9;
		}
		
		DisplayMap();
	}

	public void c1208_tobira02()
	{
		// Door 02 opens only after all six medals were spent, which c1211_medal records as item_a
		// 7.
		if ( g_root.item_a == 7 )
		{
			sound09.PlayOneShot( sound09.clip );
			g_root.ichi = 12;
		}
		else
		{
			g_root.ichi = 11;
		}

		DisplayMap();
	}

	public void c1208_tobira03()
	{
		if ( g_root.pass_b == 1 )
		{
			sound09.PlayOneShot( sound09.clip );
			g_root.ichi = 14;
		}
		else
		{
			g_root.ichi = 13;
		}

		DisplayMap();
	}

	public void c1208_tobira04()
	{
		// pass_d from dial D is checked first. Without it, a placed panel (item_e 2) gives view
		// 16, and otherwise view 15 shows.
		if ( g_root.pass_d == 1 )
		{
			sound09.PlayOneShot( sound09.clip );
			g_root.ichi = 37;
		}
		else if ( g_root.item_e == 2 )
		{
			g_root.ichi = 16;
		}
		else
		{
			g_root.ichi = 15;
		}
		
		DisplayMap();
	}

	public void c1210_medal_b()
	{
		if ( g_root.medal_b == 0 )
		{
			sound01.PlayOneShot( sound01.clip );
			g_root.medal_b = 1;
			g_root.item_a++;
			MedalTextUP.GetComponent< Text >().text = "×" + g_root.item_a;
			MedalTextIcon.GetComponent< Text >().text = "×" + g_root.item_a;
			Medal_B.SetActive( false );
			ItemICon_A.SetActive( true );
			ItemUpWindow.transform.localPosition = new Vector3( 1000.0f, 0.0f, 0.0f );
		}
	}

	public void c1210_denchi()
	{
		// Pickup panels sit at 1000 times the item's letter position: B 2000, C 3000, D 4000, E
		// 5000, F 6000 and H 8000, matching the Icon handlers.
		if ( g_root.item_b == 0 )
		{
			sound01.PlayOneShot( sound01.clip );
			g_root.item_b = 1;
			ItemICon_B.SetActive( true );
			Denchi.SetActive( false );
			ItemUpWindow.transform.localPosition = new Vector3( 2000.0f, 0.0f, 0.0f );
		}
	}

	public void c1211_medal()
	{
		// Needs the medal icon selected and all six medals held. For example, with five medals
		// item_a is 5, so the tap does nothing.
		if ( g_root.hand == 1 && g_root.item_a == 6 )
		{
			sound03.PlayOneShot( sound03.clip );
			g_root.item_a = 7;
			g_root.hand = 0;
			ItemICon_A.SetActive( false );
			ItemICon_Waku.SetActive( false );
			g_root.ichi = 12;
			DisplayMap();
		}
	}

	public void c1212_book()
	{
		if ( g_root.item_f == 0 )
		{
			sound01.PlayOneShot( sound01.clip );
			g_root.item_f = 1;
			ItemICon_F.SetActive( true );
			Book.SetActive( false );
			ItemUpWindow.transform.localPosition = new Vector3( 6000.0f, 0.0f, 0.0f );
		}
	}

	public void c1214_leaf()
	{
		if ( g_root.item_c == 0 )
		{
			sound01.PlayOneShot( sound01.clip );
			g_root.item_c = 1;
			ItemICon_C.SetActive( true );
			Leaf.SetActive( false );
			ItemUpWindow.transform.localPosition = new Vector3( 3000.0f, 0.0f, 0.0f );
		}
	}

	public void c1215_panel()
	{
		// With the panel selected (hand 5), places it and jumps to view 16, which c1208_tobira04
		// then shows until pass_d is set.
		if ( g_root.hand == 5 )
		{
			sound03.PlayOneShot( sound03.clip );
			g_root.item_e = 2;
			g_root.hand = 0;
			ItemICon_E.SetActive( false );
			ItemICon_Waku.SetActive( false );
			Panel_Use_SS.SetActive( true );
			Panel_Use_S.SetActive( true );
			g_root.ichi = 16;
			DisplayMap();
		}
	}

	public void c1238_medal_c()
	{
		if ( g_root.medal_c == 0 )
		{
			sound01.PlayOneShot( sound01.clip );
			g_root.medal_c = 1;
			g_root.item_a++;
			MedalTextUP.GetComponent< Text >().text = "×" + g_root.item_a;
			MedalTextIcon.GetComponent< Text >().text = "×" + g_root.item_a;
			Medal_C.SetActive( false );
			ItemICon_A.SetActive( true );
			ItemUpWindow.transform.localPosition = new Vector3( 1000.0f, 0.0f, 0.0f );
		}
	}

	public void c1217_syokkidana()
	{
		g_root.ichi = 18;
		DisplayMap();
	}

	public void c1217_tori()
	{
		g_root.ichi = 23;
		DisplayMap();
	}

	public void c1217_kuma()
	{
		g_root.ichi = 24;
		DisplayMap();
	}

	public void c1217_tana()
	{
		g_root.ichi = 28;
		DisplayMap();
	}

	public void c1217_yuka()
	{
		g_root.ichi = 32;
		DisplayMap();
	}

	public void c1217_table()
	{
		g_root.ichi = 26;
		DisplayMap();
	}

	public void c1217_ahiru()
	{
		// With the book selected (hand 6), uses the book and hands out item G in the same step,
		// opening panel x 7000. Any other hand plays the NG clip and shows Serifu001 until item G
		// exists, then Serifu002. Both branches set s_cnt to 50 before showing a Serifu object.
		if ( g_root.hand == 6 )
		{
			sound01.PlayOneShot( sound01.clip );
			g_root.item_f = 2;
			g_root.hand = 0;
			ItemICon_Waku.SetActive( false );
			ItemICon_F.SetActive( false );
			g_root.item_g = 1;
			Book_Use.SetActive( true );
			ItemICon_G.SetActive( true );
			ItemUpWindow.transform.localPosition = new Vector3( 7000.0f, 0.0f, 0.0f );
			g_root.s_cnt = 50;
			Serifu002.SetActive( true );


		}
		else
		{
			g_root.s_cnt = 50;
			sound04.PlayOneShot( sound04.clip );

			if ( g_root.item_g == 0 )
			{
				Serifu001.SetActive( true );
			}
			else
			{
				Serifu002.SetActive( true );
			}
			
		}
	}

	public void c1218_mug()
	{
		sound09.PlayOneShot( sound09.clip );
		g_root.ichi = 19;
		DisplayMap();
	}

	public void c1218_hikidashi01()
	{
		sound06.PlayOneShot( sound06.clip );
		g_root.ichi = 20;
		DisplayMap();
	}

	public void c1218_hikidashi02()
	{
		
		// pass_c comes from dial C, and the drawer clip plays only when the drawer opens.
		if ( g_root.pass_c == 1 )
		{
			sound06.PlayOneShot( sound06.clip );
			g_root.ichi = 22;
			DisplayMap();
		}
		else
		{
			g_root.ichi = 21;
			DisplayMap();
		}
	}

	public void c1220_medal_d()
	{
		if ( g_root.medal_d == 0 )
		{
			sound01.PlayOneShot( sound01.clip );
			g_root.medal_d = 1;
			g_root.item_a++;
			MedalTextUP.GetComponent< Text >().text = "×" + g_root.item_a;
			MedalTextIcon.GetComponent< Text >().text = "×" + g_root.item_a;
			Medal_D.SetActive( false );
			ItemICon_A.SetActive( true );
			ItemUpWindow.transform.localPosition = new Vector3( 1000.0f, 0.0f, 0.0f );
		}
	}

	public void c1222_medal_e()
	{
		if ( g_root.medal_e == 0 )
		{
			sound01.PlayOneShot( sound01.clip );
			g_root.medal_e = 1;
			g_root.item_a++;
			MedalTextUP.GetComponent< Text >().text = "×" + g_root.item_a;
			MedalTextIcon.GetComponent< Text >().text = "×" + g_root.item_a;
			Medal_E.SetActive( false );
			ItemICon_A.SetActive( true );
			ItemUpWindow.transform.localPosition = new Vector3( 1000.0f, 0.0f, 0.0f );
		}
	}

	public void c1222_himawari()
	{
		if ( g_root.item_d == 0 )
		{
			sound01.PlayOneShot( sound01.clip );
			g_root.item_d = 1;
			ItemICon_D.SetActive( true );
			Himawari.SetActive( false );
			ItemUpWindow.transform.localPosition = new Vector3( 4000.0f, 0.0f, 0.0f );
		}
	}

	public void c1224_dengen()
	{
		g_root.ichi = 25;
		DisplayMap();
	}

	public void c1225_denchi()
	{
		// With the battery selected (hand 2), marks it used and shows the same three Kuma objects
		// that Start restores for item_b 2.
		if ( g_root.hand == 2 )
		{
			sound03.PlayOneShot( sound03.clip );
			g_root.item_b = 2;
			g_root.hand = 0;
			ItemICon_B.SetActive( false );
			ItemICon_Waku.SetActive( false );
			Denchi_Use.SetActive( true );
			Kuma_S.SetActive( true );
			Kuma.SetActive( true );
			Kuma_Y.SetActive( true );
		}
	}

	public void c1226_book()
	{
		sound06.PlayOneShot( sound06.clip );
		g_root.ichi = 27;
		DisplayMap();
	}

	public void c1228_tana_01()
	{
		g_root.ichi = 29;
		DisplayMap();
	}

	public void c1228_tana_02()
	{
		g_root.ichi = 31;
		DisplayMap();
	}

	public void c1229()
	{
		// One target with two stages. With the leaf selected (hand 3), the first branch places the
		// leaf. After that, with item_c 2 and any other hand, a tap opens view 30, and every other
		// case does nothing.
		if ( g_root.hand == 3 )
		{
			sound03.PlayOneShot( sound03.clip );
			g_root.item_c = 2;
			g_root.hand = 0;
			ItemICon_C.SetActive( false );
			ItemICon_Waku.SetActive( false );
			
			Leaf_Use_SS.SetActive( true );
			Leaf_Use_S.SetActive( true );
			Leaf_Use.SetActive( true );
		}
		else if ( g_root.item_c == 2 )
		{
			sound09.PlayOneShot( sound09.clip );
			g_root.ichi = 30;
			DisplayMap();
		}
	}

	public void c1230_panel()
	{
		if ( g_root.item_e == 0 )
		{
			sound01.PlayOneShot( sound01.clip );
			g_root.item_e = 1;
			ItemICon_E.SetActive( true );
			Panel.SetActive( false );
			ItemUpWindow.transform.localPosition = new Vector3( 5000.0f, 0.0f, 0.0f );
		}
	}

	public void c1232_medal_f()
	{
		if ( g_root.medal_f == 0 )
		{
			sound01.PlayOneShot( sound01.clip );
			g_root.medal_f = 1;
			g_root.item_a++;
			MedalTextUP.GetComponent< Text >().text = "×" + g_root.item_a;
			MedalTextIcon.GetComponent< Text >().text = "×" + g_root.item_a;
			Medal_F.SetActive( false );
			Medal_F_S.SetActive( false );
			ItemICon_A.SetActive( true );
			ItemUpWindow.transform.localPosition = new Vector3( 1000.0f, 0.0f, 0.0f );
			// If the hamster view was already seen (mita 1), taking this medal completes the pair
			// and hides Ueki. c1232_hamster handles the opposite order.
			if ( g_root.mita == 1 )
			{
				g_root.mita = 2;
				Ueki.SetActive( false );
			}
		}
	}

	public void c1232_hamster()
	{
		// Shows view 33 by default, or view 34 once the hamster has been placed (item_d 2).
		g_root.ichi = 33;

		if ( g_root.item_d == 2 )
		{
			g_root.ichi = 34;
		}

		// The first visit moves mita from 0 to 1. The check below then sets it to 2 if medal_f is
		// already held, so the two events work in either order.
		if ( g_root.mita == 0 )
		{
			g_root.mita = 1;
		}

		if ( g_root.mita == 1 && g_root.medal_f == 1 )
		{
			g_root.mita = 2;
			Ueki.SetActive( false );
		}

		DisplayMap();
	}

	public void c1233_ana()
	{
		g_root.ichi = 35;
		DisplayMap();
	}

	public void c1234_ana()
	{
		g_root.ichi = 36;
		DisplayMap();
	}

	public void c1234_ie_01()
	{
		g_root.ichi = 39;
		DisplayMap();
	}

	public void c1234_ie_02()
	{
		g_root.ichi = 40;
		DisplayMap();
	}

	public void c1234_ie_03()
	{
		g_root.ichi = 41;
		DisplayMap();
	}


	public void c1235_hamster()
	{
		// With hand 4, marks item_d used, clears every exit, blocks saving and starts
		// HamsterAnime. Like c1207_keyhole, it sets ichi to 36 without calling DisplayMap.
		if ( g_root.hand == 4 )
		{
			sound11.PlayOneShot( sound11.clip );
			g_root.item_d = 2;
			g_root.hand = 0;
			g_root.move_r = 0;
			g_root.move_l = 0;
			g_root.move_d = 0;
			g_root.save_on = 1;
			BtDown.SetActive( false );
			ItemICon_Waku.SetActive( false );
			ItemICon_D.SetActive( false );

			HamsterAnime.SetActive( true );
			Hamster.SetActive( true );
			g_root.ichi = 36;
		}
	}




    //================================================================
    //  番号
    //================================================================
	public void c1213_right()
	{
		sound10.PlayOneShot( sound10.clip );
		// Appending a letter and then dropping the first character keeps only the last five
		// presses. For example, "ZZZZZ" plus R gives "ZZZZZR", which becomes "ZZZZR".
		chk_m = chk_m + "R";
		chk_m = chk_m.Substring( 1, 5 );
		// s_cnt is set to 5 while Sayuu_R is shown, and the left handler sets bt_l_cnt for Sayuu_L
		// instead.
		g_root.s_cnt = 5;
		Sayuu_R.SetActive( true );
	}

	public void c1213_left()
	{
		sound10.PlayOneShot( sound10.clip );
		chk_m = chk_m + "L";
		chk_m = chk_m.Substring( 1, 5 );
		g_root.bt_l_cnt = 5;
		Sayuu_L.SetActive( true );
	}

	public void c1213_kettei()
	{
		// Succeeds only when the last five presses, oldest first, read L R L L L. A wrong try
		// resets the window to all Z, so the next attempt starts over.
		if ( chk_m == "LRLLL" )
		{
			sound07.PlayOneShot( sound07.clip );
			g_root.pass_b = 1;
			g_root.ichi = 14;
			DisplayMap();
		}
		else
		{
			sound08.PlayOneShot( sound08.clip );
			chk_m = "ZZZZZ";

		}
	}




    //================================================================
    //  ダイアル 
    //================================================================
	public void c1209_A1()
	{
		ChangeDialA( 0 );
	}


	public void c1209_A2()
	{
		ChangeDialA( 1 );
	}


	public void c1209_A3()
	{
		ChangeDialA( 2 );
	}


	/// <summary>
	/// Advances one wheel from 0 to 9, wraps 9 back to 0, then shows the matching sprite. dialNoA
	/// must be 0, 1 or 2, and only the three wrappers above call it.
	/// </summary>
	void ChangeDialA( int dialNoA )
	{
		
		if ( dial_a[ dialNoA ] == 9 )
		{
			dial_a[ dialNoA ] = 0;
		}
		else
		{
			dial_a[ dialNoA ]++;
		}

		
		ButtonDial_A[ dialNoA ].GetComponent < Image >().sprite = Dial_A_Pic[ dial_a[ dialNoA ] ];
		sound02.PlayOneShot( sound02.clip );
	}


	/// <summary>
	/// Reads the wheels as a three-digit number with the left wheel as hundreds, so wheels 7, 3 and
	/// 4 give 700 + 30 + 4 = 734. It unlocks only while pass_a is 0, so every later press plays the
	/// NG clip.
	/// </summary>
	public void c1209_kettei()
	{
		chk = 0;

		chk = dial_a[ 0 ] * 100;
		chk = chk + dial_a[ 1 ] * 10;
		chk = chk + dial_a[ 2 ];

		if ( chk == 734 && g_root.pass_a == 0 )
		{
			sound07.PlayOneShot( sound07.clip );
			g_root.pass_a = 1;
			g_root.ichi = 10;
			DisplayMap();
		}
		else
		{
			sound08.PlayOneShot( sound08.clip );
		}
	}


	public void c1221_C1()
	{
		ChangeDialC( 0 );
	}

	public void c1221_C2()
	{
		ChangeDialC( 1 );
	}

	public void c1221_C3()
	{
		ChangeDialC( 2 );
	}

	/// <summary>
	/// Works like ChangeDialA, except the wheels run 0 to 7 and 7 wraps to 0.
	/// </summary>
	void ChangeDialC( int dialNoC )
	{
		
		if ( dial_c[ dialNoC ] == 7 )
		{
			dial_c[ dialNoC ] = 0;
		}
		else
		{
			dial_c[ dialNoC ]++;
		}

		
		ButtonDial_C[ dialNoC ].GetComponent < Image >().sprite = Dial_C_Pic[ dial_c[ dialNoC ] ];
		sound02.PlayOneShot( sound02.clip );
	}


	/// <summary>
	/// Uses the same hundreds-tens-units reading. On success it sets pass_c and jumps to the opened
	/// drawer view 22.
	/// </summary>
	public void c1221_kettei()
	{
		chk = 0;

		chk = dial_c[ 0 ] * 100;
		chk = chk + dial_c[ 1 ] * 10;
		chk = chk + dial_c[ 2 ];

		if ( chk == 725 && g_root.pass_c == 0 )
		{
			sound07.PlayOneShot( sound07.clip );
			g_root.ichi = 22;
			g_root.pass_c = 1;
			DisplayMap();
		}
		else
		{
			sound08.PlayOneShot( sound08.clip );
		}
	}


	public void c1216_D1()
	{
		ChangeDialD( 0 );
	}


	public void c1216_D2()
	{
		ChangeDialD( 1 );
	}


	public void c1216_D3()
	{
		ChangeDialD( 2 );
	}


	/// <summary>
	/// Wheels run 0 to 5, and 5 wraps to 0.
	/// </summary>
	void ChangeDialD( int dialNoD )
	{
		
		if ( dial_d[ dialNoD ] == 5 )
		{
			dial_d[ dialNoD ] = 0;
		}
		else
		{
			dial_d[ dialNoD ]++;
		}

		
		ButtonDial_D[ dialNoD ].GetComponent < Image >().sprite = Dial_D_Pic[ dial_d[ dialNoD ] ];
		sound02.PlayOneShot( sound02.clip );
	}


	/// <summary>
	/// On success sets pass_d and shows view 37, the view c1208_tobira04 opens from then on.
	/// </summary>
	public void c1216_kettei()
	{
		chk = 0;

		chk = dial_d[ 0 ] * 100;
		chk = chk + dial_d[ 1 ] * 10;
		chk = chk + dial_d[ 2 ];

		if ( chk == 420 && g_root.pass_d == 0 )
		{
			sound07.PlayOneShot( sound07.clip );
			g_root.pass_d = 1;
			g_root.ichi = 37;
			DisplayMap();
		}
		else
		{
			sound08.PlayOneShot( sound08.clip );
		}
	}


	public void c1205_E1()
	{
		ChangeDialE( 0 );
	}


	public void c1205_E2()
	{
		ChangeDialE( 1 );
	}


	public void c1205_E3()
	{
		ChangeDialE( 2 );
	}


	/// <summary>
	/// Wheels run 0 to 5, and 5 wraps to 0.
	/// </summary>
	void ChangeDialE( int dialNoE )
	{
		
		if ( dial_e[ dialNoE ] == 5 )
		{
			dial_e[ dialNoE ] = 0;
		}
		else
		{
			dial_e[ dialNoE ]++;
		}

		
		ButtonDial_E[ dialNoE ].GetComponent < Image >().sprite = Dial_E_Pic[ dial_e[ dialNoE ] ];
		sound02.PlayOneShot( sound02.clip );
	}


	/// <summary>
	/// On success sets pass_e and shows view 6, which c1201_box opens from then on.
	/// </summary>
	public void c1205_kettei()
	{
		chk = 0;

		chk = dial_e[ 0 ] * 100;
		chk = chk + dial_e[ 1 ] * 10;
		chk = chk + dial_e[ 2 ];

		if ( chk == 521 && g_root.pass_e == 0 )
		{
			sound07.PlayOneShot( sound07.clip );
			g_root.pass_e = 1;
			g_root.ichi = 6;
			DisplayMap();
		}
		else
		{
			sound08.PlayOneShot( sound08.clip );
		}
	}










    //================================================================
    //  矢印
    //================================================================
	public void MoveLeft()
	{
		// Follows the exit that DisplayMap stored for the current view. The button is hidden when
		// that exit is 0, so a tap never sends the view to 0.
		g_root.ichi = g_root.move_l;
		DisplayMap();
	}


	public void MoveRight()
	{
		g_root.ichi = g_root.move_r;
		DisplayMap();
	}


	public void MoveDown()
	{
		g_root.ichi = g_root.move_d;
		DisplayMap();
	}





    //================================================================
    //  持ち物
    //================================================================
	public void Icon_A()
	{

		// A first tap selects the item (hand 1) and moves the frame over its icon; a second tap
		// while it is selected opens its detail panel at x 1000. Icons sit on a two-row grid with
		// x at -340, -232, -124, -15 and 93, and y at -300 for A to E and -408 for F to J.
		if ( g_root.hand == 1 )
		{
			ItemUpWindow.transform.localPosition = new Vector3( 1000.0f, 0.0f, 0.0f );
		}
		else
		{
			g_root.hand = 1;
			sound02.PlayOneShot( sound02.clip );
			ItemICon_Waku.transform.localPosition = new Vector3( -340.0f, -300.0f, 0.0f );
			ItemICon_Waku.SetActive( true );
		}
		
	}

	public void Icon_B()
	{

		if ( g_root.hand == 2 )
		{
			ItemUpWindow.transform.localPosition = new Vector3( 2000.0f, 0.0f, 0.0f );
		}
		else
		{
			g_root.hand = 2;
			sound02.PlayOneShot( sound02.clip );
			ItemICon_Waku.transform.localPosition = new Vector3( -232.0f, -300.0f, 0.0f );
			ItemICon_Waku.SetActive( true );
		}
		
	}

	public void Icon_C()
	{

		if ( g_root.hand == 3 )
		{
			ItemUpWindow.transform.localPosition = new Vector3( 3000.0f, 0.0f, 0.0f );
		}
		else
		{
			g_root.hand = 3;
			sound02.PlayOneShot( sound02.clip );
			ItemICon_Waku.transform.localPosition = new Vector3( -124.0f, -300.0f, 0.0f );
			ItemICon_Waku.SetActive( true );
		}
		
	}

	public void Icon_D()
	{

		if ( g_root.hand == 4 )
		{
			ItemUpWindow.transform.localPosition = new Vector3( 4000.0f, 0.0f, 0.0f );
		}
		else
		{
			g_root.hand = 4;
			sound02.PlayOneShot( sound02.clip );
			ItemICon_Waku.transform.localPosition = new Vector3( -15.0f, -300.0f, 0.0f );
			ItemICon_Waku.SetActive( true );
		}
		
	}

	public void Icon_E()
	{

		if ( g_root.hand == 5 )
		{
			ItemUpWindow.transform.localPosition = new Vector3( 5000.0f, 0.0f, 0.0f );
		}
		else
		{
			g_root.hand = 5;
			sound02.PlayOneShot( sound02.clip );
			ItemICon_Waku.transform.localPosition = new Vector3( 93.0f, -300.0f, 0.0f );
			ItemICon_Waku.SetActive( true );
		}
		
	}

	/// <summary>
	/// F starts the second row, so its frame goes back to the left column at y -408.
	/// </summary>
	public void Icon_F()
	{

		if ( g_root.hand == 6 )
		{
			ItemUpWindow.transform.localPosition = new Vector3( 6000.0f, 0.0f, 0.0f );
		}
		else
		{
			g_root.hand = 6;
			sound02.PlayOneShot( sound02.clip );
			ItemICon_Waku.transform.localPosition = new Vector3( -340.0f, -408.0f, 0.0f );
			ItemICon_Waku.SetActive( true );
		}
		
	}

	public void Icon_G()
	{

		if ( g_root.hand == 7 )
		{
			ItemUpWindow.transform.localPosition = new Vector3( 7000.0f, 0.0f, 0.0f );
		}
		else
		{
			g_root.hand = 7;
			sound02.PlayOneShot( sound02.clip );
			ItemICon_Waku.transform.localPosition = new Vector3( -232.0f, -408.0f, 0.0f );
			ItemICon_Waku.SetActive( true );
		}
		
	}

	public void Icon_H()
	{

		if ( g_root.hand == 8 )
		{
			ItemUpWindow.transform.localPosition = new Vector3( 8000.0f, 0.0f, 0.0f );
		}
		else
		{
			g_root.hand = 8;
			sound02.PlayOneShot( sound02.clip );
			ItemICon_Waku.transform.localPosition = new Vector3( -124.0f, -408.0f, 0.0f );
			ItemICon_Waku.SetActive( true );
		}
		
	}

	public void Icon_I()
	{

		if ( g_root.hand == 9 )
		{
			ItemUpWindow.transform.localPosition = new Vector3( 9000.0f, 0.0f, 0.0f );
		}
		else
		{
			g_root.hand = 9;
			sound02.PlayOneShot( sound02.clip );
			ItemICon_Waku.transform.localPosition = new Vector3( -15.0f, -408.0f, 0.0f );
			ItemICon_Waku.SetActive( true );
		}
		
	}

	public void Icon_J()
	{

		if ( g_root.hand == 10 )
		{
			ItemUpWindow.transform.localPosition = new Vector3( 10000.0f, 0.0f, 0.0f );
		}
		else
		{
			g_root.hand = 10;
			sound02.PlayOneShot( sound02.clip );
			ItemICon_Waku.transform.localPosition = new Vector3( 93.0f, -408.0f, 0.0f );
			ItemICon_Waku.SetActive( true );
		}
		
	}



    //================================================================
    //  貸出風船
    //================================================================
	public void ContinueGame()
	{
		// Does the same reset as itemUPback.
		ItemUpWindow.transform.localPosition = new Vector3( 0.0f, 0.0f, 0.0f );
	}

	public void WalkThrough_iPhoroid()
	{
		// Each link button plays the click clip and passes a fixed address to Application.OpenURL.
		sound11.PlayOneShot( sound11.clip );
		Application.OpenURL( "https://www.iphoroid.jp/" );
	}

	public void Portal_Dasyutu()
	{
		sound11.PlayOneShot( sound11.clip );
		Application.OpenURL( "http://escape-portal.example/" );
	}

	public void Galverex_List()
	{
		sound11.PlayOneShot( sound11.clip );
		Application.OpenURL( "https://play.google.com/store/apps/dev?id=DEVELOPER_ID/" );
	}

	public void CloseGame()
	{
		// Application.Quit has no effect when running in the editor.
		Application.Quit();
	}

	public void CloseChoise()
	{
		// Slides ItemUpWindow to x 11000.
		ItemUpWindow.transform.localPosition = new Vector3( 11000.0f, 0.0f, 0.0f );
	}


	public void seButton()
	{
		// Cycles se_on from 0 to 1 to 2 and back to 0. Going to 1 hides BgmCtr but keeps the
		// listener volume. Going to 2 mutes through AudioListener.volume. Returning to 0 restores
		// volume 1 and shows BgmCtr again.
		if ( g_root.se_on == 2 )
		{
			g_root.se_on = 0;
			AudioListener.volume = 1.0f;
			BgmCtr.SetActive( true );
			SeText.GetComponent< Text >().text = "BGM\nSE";
		}
		else
		{
			// BgmCtr is hidden on both the move to 1 and the move to 2.
			BgmCtr.SetActive( false );
			if ( g_root.se_on == 1 )
			{
				g_root.se_on = 2;
				AudioListener.volume = 0.0f;
				SeText.GetComponent< Text >().text = "MUTE";
			}
			else
			{
				g_root.se_on = 1;
				SeText.GetComponent< Text >().text = "SE";
			}

		}
	}






    //================================================================
    //  セーブ
    //================================================================
	public void SaveGame()
	{
		// Refused while save_on is 1, which the ending door and the two animation events set.
		// Start sets it back to 0.
		if ( g_root.save_on == 0 )
		{
			sound05.PlayOneShot( sound05.clip );
			// Each g_root field gets its own key under a common prefix. hand, s_cnt and bt_l_cnt
			// are not saved.
			PlayerPrefs.SetInt( "CHO_12_item_a", g_root.item_a );
			PlayerPrefs.SetInt( "CHO_12_item_b", g_root.item_b );
			PlayerPrefs.SetInt( "CHO_12_item_c", g_root.item_c );
			PlayerPrefs.SetInt( "CHO_12_item_d", g_root.item_d );
			PlayerPrefs.SetInt( "CHO_12_item_e", g_root.item_e );
			PlayerPrefs.SetInt( "CHO_12_item_f", g_root.item_f );
			PlayerPrefs.SetInt( "CHO_12_item_g", g_root.item_g );
			PlayerPrefs.SetInt( "CHO_12_item_h", g_root.item_h );
			PlayerPrefs.SetInt( "CHO_12_item_i", g_root.item_i );
			PlayerPrefs.SetInt( "CHO_12_item_j", g_root.item_j );
			PlayerPrefs.SetInt( "CHO_12_move_r", g_root.move_r );
			PlayerPrefs.SetInt( "CHO_12_move_l", g_root.move_l );
			PlayerPrefs.SetInt( "CHO_12_move_d", g_root.move_d );
			PlayerPrefs.SetInt( "CHO_12_ichi", g_root.ichi );
			PlayerPrefs.SetInt( "CHO_12_pass_a", g_root.pass_a );
			PlayerPrefs.SetInt( "CHO_12_pass_b", g_root.pass_b );
			PlayerPrefs.SetInt( "CHO_12_pass_c", g_root.pass_c );
			PlayerPrefs.SetInt( "CHO_12_pass_d", g_root.pass_d );
			PlayerPrefs.SetInt( "CHO_12_pass_e", g_root.pass_e );
			PlayerPrefs.SetInt( "CHO_12_medal_a", g_root.medal_a );
			PlayerPrefs.SetInt( "CHO_12_medal_b", g_root.medal_b );
			PlayerPrefs.SetInt( "CHO_12_medal_c", g_root.medal_c );
			PlayerPrefs.SetInt( "CHO_12_medal_d", g_root.medal_d );
			PlayerPrefs.SetInt( "CHO_12_medal_e", g_root.medal_e );
			PlayerPrefs.SetInt( "CHO_12_medal_f", g_root.medal_f );
			PlayerPrefs.SetInt( "CHO_12_mita", g_root.mita );
			PlayerPrefs.SetInt( "CHO_12_se_on", g_root.se_on );
			// A marker that is always written as 1 with every save.
			PlayerPrefs.SetInt( "CHO_12_d_check", 1 );
			// Writes the preferences to disk now instead of waiting for the application to quit.
			PlayerPrefs.Save();
			// Slides the window to x 12000 after the writes.
			ItemUpWindow.transform.localPosition = new Vector3( 12000.0f, 0.0f, 0.0f );
		}
	}









    //================================================================
    //  マップ
    //================================================================
	void DisplayMap()
	{
		
		// Each case sets the three exits, where 0 means none, and slides AllMap. The offsets form
		// a ten-column grid: x is -1000 times (ichi - 1) mod 10 and y is 1500 times (ichi - 1) /
		// 10. For example, view 23 gives (-2000, 3000) and view 41 gives (0, 6000). A value
		// outside 1 to 41 matches no case and leaves both the map and the exits as they were.
		switch ( g_root.ichi )
		{

		//幕間
		case 1:	// 入口
		// The entrance leads right to the stairs view 17.
		g_root.move_r = 17;
		g_root.move_l = 0;
		g_root.move_d = 0;
		AllMap.transform.localPosition = new Vector3( 0.0f, 0.0f, 0.0f );
		break;

		case 2:	// 上階段
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 1;
		AllMap.transform.localPosition = new Vector3( -1000.0f, 0.0f, 0.0f );
		break;

		case 3:	// 引き出し１
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 1;
		AllMap.transform.localPosition = new Vector3( -2000.0f, 0.0f, 0.0f );
		break;

		case 4:	// 引き出し２
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 1;
		AllMap.transform.localPosition = new Vector3( -3000.0f, 0.0f, 0.0f );
		break;

		case 5:	// 窓密封
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 1;
		AllMap.transform.localPosition = new Vector3( -4000.0f, 0.0f, 0.0f );
		break;

		case 6:	// 窓開
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 1;
		AllMap.transform.localPosition = new Vector3( -5000.0f, 0.0f, 0.0f );
		break;

		case 7:	// ドア未解錠
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 1;
		AllMap.transform.localPosition = new Vector3( -6000.0f, 0.0f, 0.0f );
		break;

		case 8:	// 部屋全体
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 1;
		AllMap.transform.localPosition = new Vector3( -7000.0f, 0.0f, 0.0f );
		break;

		case 9:	// D00000入口
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 8;
		AllMap.transform.localPosition = new Vector3( -8000.0f, 0.0f, 0.0f );
		break;

		//１階
		case 10:	// D00000室内
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 8;
		AllMap.transform.localPosition = new Vector3( -9000.0f, 0.0f, 0.0f );
		break;

		case 11:	// D00000解錠
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 8;
		AllMap.transform.localPosition = new Vector3( 0.0f, 1500.0f, 0.0f );
		break;

		case 12:	// D00047入口
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 8;
		AllMap.transform.localPosition = new Vector3( -1000.0f, 1500.0f, 0.0f );
		break;

		case 13:	// D00047室内
		// Entering view 13 clears the left/right press window and both counters, so the puzzle
		// starts fresh each time.
		chk_m = "ZZZZZ";
		g_root.s_cnt = 0;
		g_root.bt_l_cnt = 0;
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 8;
		AllMap.transform.localPosition = new Vector3( -2000.0f, 1500.0f, 0.0f );
		break;

		case 14:	// D00047室内解錠
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 8;
		AllMap.transform.localPosition = new Vector3( -3000.0f, 1500.0f, 0.0f );
		break;

		case 15:	// D00035入口
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 8;
		AllMap.transform.localPosition = new Vector3( -4000.0f, 1500.0f, 0.0f );
		break;

		case 16:	// D00035室内
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 8;
		AllMap.transform.localPosition = new Vector3( -5000.0f, 1500.0f, 0.0f );
		break;

		case 17:	// 階段
		g_root.s_cnt = 0;
		g_root.move_r = 0;
		g_root.move_l = 1;
		g_root.move_d = 0;
		// The right exit from the stairs opens only after mita reaches 2. It leads to view 34
		// instead of 33 once the hamster has been placed.
		if ( g_root.mita == 2 )
		{
			g_root.move_r = 33;

			if ( g_root.item_d == 2 )
			{
				g_root.move_r = 34;
			}
		}
		AllMap.transform.localPosition = new Vector3( -6000.0f, 1500.0f, 0.0f );
		break;

		//２階
		case 18:	// 玄関　初期家
		g_root.s_cnt = 0;
		g_root.move_r = 24;
		g_root.move_l = 0;
		g_root.move_d = 17;
		AllMap.transform.localPosition = new Vector3( -7000.0f, 1500.0f, 0.0f );
		break;

		case 19:	// 初期家　マグカップ
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 18;
		AllMap.transform.localPosition = new Vector3( -8000.0f, 1500.0f, 0.0f );
		break;

		case 20:	// 初期家　引き出し01
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 18;
		AllMap.transform.localPosition = new Vector3( -9000.0f, 1500.0f, 0.0f );
		break;

		case 21:	// 初期家　引き出し02未解除
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 18;
		AllMap.transform.localPosition = new Vector3( 0.0f, 3000.0f, 0.0f );
		break;

		case 22:	// 初期家　引き出し02解除
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 18;
		AllMap.transform.localPosition = new Vector3( -1000.0f, 3000.0f, 0.0f );
		break;

		case 23:	// 初期家　鳥かご
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 17;
		AllMap.transform.localPosition = new Vector3( -2000.0f, 3000.0f, 0.0f );
		break;

		case 24:	// 初期家　熊
		g_root.move_r = 0;
		g_root.move_l = 18;
		g_root.move_d = 17;
		AllMap.transform.localPosition = new Vector3( -3000.0f, 3000.0f, 0.0f );
		break;

		case 25:	// 初期家　電源
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 24;
		AllMap.transform.localPosition = new Vector3( -4000.0f, 3000.0f, 0.0f );
		break;

		case 26:	// 初期家　テーブル
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 17;
		AllMap.transform.localPosition = new Vector3( -5000.0f, 3000.0f, 0.0f );
		break;

		case 27:	// 初期家　本
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 17;
		AllMap.transform.localPosition = new Vector3( -6000.0f, 3000.0f, 0.0f );
		break;

		case 28:	// 初期家　棚
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 17;
		AllMap.transform.localPosition = new Vector3( -7000.0f, 3000.0f, 0.0f );
		break;

		case 29:	// 初期家　棚の中
		chk_m = string.Empty;
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 28;
		AllMap.transform.localPosition = new Vector3( -8000.0f, 3000.0f, 0.0f );
		break;

		case 30:	// 初期家　掛け時計
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 29;
		AllMap.transform.localPosition = new Vector3( -9000.0f, 3000.0f, 0.0f );
		break;

		case 31:	// 初期家　床
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 28;
		AllMap.transform.localPosition = new Vector3( 0.0f, 4500.0f, 0.0f );
		break;

		case 32:	// 初期家　花瓶
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 17;
		AllMap.transform.localPosition = new Vector3( -1000.0f, 4500.0f, 0.0f );
		break;

		case 33:	// 反転家　中心
		g_root.move_r = 0;
		g_root.move_l = 17;
		g_root.move_d = 32;
		AllMap.transform.localPosition = new Vector3( -2000.0f, 4500.0f, 0.0f );
		break;

		case 34:	// 反転家　中心ハム二あり
		g_root.move_r = 0;
		g_root.move_l = 17;
		g_root.move_d = 32;
		AllMap.transform.localPosition = new Vector3( -3000.0f, 4500.0f, 0.0f );
		break;

		case 35:	// 反転家　ハム二アップ
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 33;
		AllMap.transform.localPosition = new Vector3( -4000.0f, 4500.0f, 0.0f );
		break;

		case 36:	// 反転家　ハム二アップあり
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 34;
		AllMap.transform.localPosition = new Vector3( -5000.0f, 4500.0f, 0.0f );
		break;

		case 37:	// 反転家　入口
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 8;
		AllMap.transform.localPosition = new Vector3( -6000.0f, 4500.0f, 0.0f );
		break;

		case 38:	// 反転家　本棚
		g_root.move_r = 0;
		g_root.move_l = 0;
		g_root.move_d = 1;
		AllMap.transform.localPosition = new Vector3( -7000.0f, 4500.0f, 0.0f );
		break;

		case 39:	// 反転家　出窓01
		// The three bay-window views chain left and right, 39 to 40 to 41, and each leads down to
		// view 34.
		g_root.move_r = 40;
		g_root.move_l = 0;
		g_root.move_d = 34;
		AllMap.transform.localPosition = new Vector3( -8000.0f, 4500.0f, 0.0f );
		break;

		case 40:	// 反転家　出窓02
		g_root.move_r = 41;
		g_root.move_l = 39;
		g_root.move_d = 34;
		AllMap.transform.localPosition = new Vector3( -9000.0f, 4500.0f, 0.0f );
		break;

		case 41:	// 反転家　出窓03
		g_root.move_r = 0;
		g_root.move_l = 40;
		g_root.move_d = 34;
		AllMap.transform.localPosition = new Vector3( 0.0f, 6000.0f, 0.0f );
		break;
		}





		// Shows all three arrows first, then hides those with no exit, so buttons hidden for an
		// earlier view come back when the new view has that exit.
		BtLeft.SetActive( true );
		BtRight.SetActive( true );
		BtDown.SetActive( true );

		if ( g_root.move_l == 0 )
		{
			BtLeft.SetActive( false );
		}

		if ( g_root.move_r == 0 )
		{
			BtRight.SetActive( false );
		}

		if ( g_root.move_d == 0 )
		{
			BtDown.SetActive( false );
		}
	}
}
