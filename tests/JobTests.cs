// One short test a job that the game offers, played through the host as a player plays, then the
// branches that the jobs rest on.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>
/// Each test gets its own instance, so host starts null, but the host, the scripts' static fields,
/// the saved file and the console are shared by every test; that is why the assembly turns off
/// parallel runs, and why each test launches or plays from a new game.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Console.SetOut sends all that the host and stubs print here; Play clears it, so what it
	/// returns holds only the lines printed by its own taps.
	/// </summary>
	readonly StringWriter output = new StringWriter();
	/// <summary>
	/// Null means no game yet: Play then launches one, and a test that sets it back to null gets a
	/// fresh new game on its next Play.
	/// </summary>
	Host host;

	/// <summary>Starts the game on a phone with no save, unless the last run's save is kept.</summary>
	void Launch( bool keepSave = false, int width = 1080, int height = 1920 )
	{
		// Set on each launch, but always to the same writer, so text printed across two launches
		// stays in output until Play clears it.
		Console.SetOut( output );
		if ( !keepSave )
		{
			// Deleting the file before the Host is built means PlayerPrefs.Load finds nothing and
			// every GetInt reads 0; File.Delete does not throw when the file is absent.
			File.Delete( PlayerPrefs.FileName );
		}
		// The constructor sets the screen size, loads the saves, asks for "Title" and builds it,
		// so the title objects exist and are started when it returns.
		host = new Host( width, height );
	}

	/// <summary>Starts a new game and taps each name in turn; returns what was printed meanwhile.</summary>
	string Play( params string[] taps )
	{
		// A first Play launches with no save and taps the start button, which loads Game_01 on a
		// portrait screen; the title's own lines are then cleared below.
		if ( host == null )
		{
			Launch();
			host.Tap( "PushStartBt" );
		}
		output.GetStringBuilder().Clear();
		foreach ( string tap in taps )
		{
			// Each Tap also runs 60 frames, so a panel whose Update counts down can show and hide
			// again within one tap.
			host.Tap( tap );
		}
		return output.ToString();
	}

	/// <summary>
	/// Find returns the first scene object with the name, or null, which throws here; objects made
	/// from array fields are named field name, "_" and the index, such as ButtonDial_A_2.
	/// </summary>
	bool Shown( string name ) => host.Find( name ).activeSelf;

	/// <summary>
	/// Compared as text: Vector3.ToString uses the invariant culture and at most two decimals, so a
	/// position of -1000 on x prints "(-1000, 0, 0)".
	/// </summary>
	string At( string name ) => host.Find( name ).transform.position.ToString();

	/// <summary>
	/// Only objects made for the MedalText fields and SeText carry a Text component; on any other
	/// name this throws.
	/// </summary>
	string Text( string name ) => host.Find( name ).GetComponent< Text >().text;

	static string[] Times( string tap, int count ) => Enumerable.Repeat( tap, count ).ToArray();

	/// <summary>
	/// Flattens strings and string arrays in order: Taps(Times("a", 2), "b") gives a, a, b. Any
	/// other kind of argument fails the cast.
	/// </summary>
	static string[] Taps( params object[] taps ) =>
		taps.SelectMany( t => t as string[] ?? new[] { (string)t } ).ToArray();

	[Fact]
	public void ContinueShowsOnlyOnceASaveExists()
	{
		Launch();
		// The regex in the host starts ContButton hidden; only the title script can show it.
		Assert.False( Shown( "ContButton" ) );
		host.Tap( "PushStartBt" );
		host.Tap( "SaveGame" );
		// keepSave leaves the file written by SaveGame, so the new host's Load reads it back
		// before the title starts.
		Launch( keepSave: true );
		Assert.True( Shown( "ContButton" ) );
	}

	[Fact]
	public void NewGameStartsOverOnTheScreensLayout()
	{
		Launch();
		// Set to values a new game must not keep; the assert below expects PushStartBt to put all
		// six back to their start values.
		g_root.item_a = 4;
		g_root.pass_a = 1;
		g_root.mita = 2;
		g_root.se_on = 2;
		g_root.move_r = 0;
		g_root.ichi = 30;
		host.Tap( "PushStartBt" );
		Assert.Equal( "Game_01", host.scene );
		Assert.Contains( "sound select", output.ToString() );
		Assert.Equal( new[] { 0, 0, 0, 0, 17, 1 },
			new[] { g_root.item_a, g_root.pass_a, g_root.mita, g_root.se_on, g_root.move_r, g_root.ichi } );
		Assert.Equal( "(0, 0, 0)", At( "AllMap" ) );
		Assert.True( Shown( "Ueki" ) );

		// A screen wider than it is tall starts the other game scene.
		Launch( width: 1920, height: 1080 );
		host.Tap( "PushStartBt" );
		Assert.Equal( "Game_02", host.scene );
	}

	// Also the window's dial buttons once the small key was used
	[Fact]
	public void ContinueBringsBackTheSavedRoom()
	{
		Play( "c1238_medal_c", "c1212_book", "Icon_F", "c1217_ahiru", "Icon_G", "c1201_box", "c1205_minikey",
			"seButton", "seButton", "SaveGame" );
		Launch( keepSave: true );
		// Host.Tap finds LoadGame on the title's script and the scene it asks for is built after
		// the call returns.
		host.Tap( "LoadGame" );

		Assert.Equal( "Game_01", host.scene );
		Assert.Equal( "(-4000, 0, 0)", At( "AllMap" ) );
		Assert.True( Shown( "ItemICon_A" ) );
		Assert.Equal( "×1", Text( "MedalTextIcon" ) );
		Assert.False( Shown( "Medal_C" ) );
		Assert.False( Shown( "Book" ) );
		Assert.True( Shown( "Book_Use" ) );
		Assert.False( Shown( "ItemICon_F" ) );
		Assert.False( Shown( "ItemICon_G" ) );
		Assert.True( Shown( "MiniKey_Use" ) );
		Assert.All( new[] { "DialBt_01", "DialBt_02", "DialBt_03", "DialBt_04" }, b => Assert.True( Shown( b ) ) );
		Assert.False( Shown( "Denchi_Use" ) );
		Assert.Equal( "MUTE", Text( "SeText" ) );
		// Kept across the relaunch because AudioListener's level is static; the loaded sound mode
		// is expected to set it to 0 again.
		Assert.Equal( 0.0f, AudioListener.volume );

		// the window opens with dial E now, as before the save
		Play( Taps( Times( "c1205_E1", 5 ), Times( "c1205_E2", 2 ), "c1205_E3", "c1205_kettei" ) );
		Assert.Equal( "(-5000, 0, 0)", At( "AllMap" ) );
	}

	[Fact]
	public void TitlePrivacyPageLinkAndQuit()
	{
		Launch();
		host.Tap( "PrivacyPolicy" );
		Assert.True( Shown( "PrivacyPage" ) );
		host.Tap( "PrivacyClose" );
		Assert.False( Shown( "PrivacyPage" ) );
		host.Tap( "EvviLor" );
		Assert.Contains( "open https://", output.ToString() );
		host.Tap( "CloseGame" );
		Assert.True( Application.quit );
	}

	[Fact]
	public void ArrowsFollowTheView()
	{
		Play( "c1201_sofa" );
		Assert.Equal( "(-1000, 0, 0)", At( "AllMap" ) );
		Assert.Equal( new[] { false, false, true }, new[] { Shown( "BtLeft" ), Shown( "BtRight" ), Shown( "BtDown" ) } );
		Play( "MoveDown", "MoveRight" );
		Assert.Equal( "(-6000, 1500, 0)", At( "AllMap" ) );
		Assert.Equal( new[] { true, false, false }, new[] { Shown( "BtLeft" ), Shown( "BtRight" ), Shown( "BtDown" ) } );
		Play( "c1217_syokkidana", "MoveRight", "MoveLeft" );
		Assert.Equal( "(-7000, 1500, 0)", At( "AllMap" ) );
		Assert.Equal( new[] { false, true, true }, new[] { Shown( "BtLeft" ), Shown( "BtRight" ), Shown( "BtDown" ) } );
	}

	[Fact]
	public void PickingUpHidesThePickupAndShowsItsIcon()
	{
		foreach ( var (tap, pickup, icon, panel) in new[] {
			( "c1210_denchi", "Denchi", "ItemICon_B", "(2000, 0, 0)" ), ( "c1214_leaf", "Leaf", "ItemICon_C", "(3000, 0, 0)" ),
			( "c1222_himawari", "Himawari", "ItemICon_D", "(4000, 0, 0)" ), ( "c1230_panel", "Panel", "ItemICon_E", "(5000, 0, 0)" ),
			( "c1212_book", "Book", "ItemICon_F", "(6000, 0, 0)" ), ( "c1206_key", "DeguchiKey", "ItemICon_H", "(8000, 0, 0)" ) } )
		{
			// Play returns only this tap's lines, so each pickup must play its own select sound.
			Assert.Contains( "sound select", Play( tap ) );
			Assert.False( Shown( pickup ) );
			Assert.True( Shown( icon ) );
			Assert.Equal( panel, At( "ItemUpWindow" ) );
			Play( "itemUPback" );
			Assert.Equal( "(0, 0, 0)", At( "ItemUpWindow" ) );
		}

		// Medal A is tapped twice: the count stays at six, so a pickup already taken is not
		// counted again.
		Play( "c1204_medal_a", "c1210_medal_b", "c1238_medal_c", "c1220_medal_d", "c1222_medal_e", "c1232_medal_f", "c1204_medal_a" );
		Assert.Equal( "×6", Text( "MedalTextUP" ) );
		Assert.Equal( "×6", Text( "MedalTextIcon" ) );
		// DoesNotContain with a predicate fails if any of these names is shown.
		Assert.DoesNotContain( new[] { "Medal_A", "Medal_B", "Medal_C", "Medal_D", "Medal_E", "Medal_F", "Medal_F_S" }, Shown );
		Assert.True( Shown( "ItemICon_A" ) );
	}

	[Fact]
	public void SelectingAnItemMovesTheFrameAndASecondTapOpensIt()
	{
		// The first tap on an icon only selects it; the second, at 730, opens its window.
		Play( "c1214_leaf", "itemUPback", "Icon_C" );
		Assert.True( Shown( "ItemICon_Waku" ) );
		Assert.Equal( "(-124, -300, 0)", At( "ItemICon_Waku" ) );
		Assert.Equal( "(0, 0, 0)", At( "ItemUpWindow" ) );
		Play( "Icon_C" );
		Assert.Equal( "(3000, 0, 0)", At( "ItemUpWindow" ) );
		Play( "Icon_J" );
		Assert.Equal( "(93, -408, 0)", At( "ItemICon_Waku" ) );
	}

	[Fact]
	public void UsingEachItemWhereItBelongs()
	{
		Play( "c1204_medal_a", "c1210_medal_b", "c1238_medal_c", "c1220_medal_d", "c1222_medal_e", "c1232_medal_f",
			"Icon_A", "c1211_medal" );
		Assert.False( Shown( "ItemICon_A" ) );
		Assert.Equal( "(-1000, 1500, 0)", At( "AllMap" ) );

		Play( "c1210_denchi", "Icon_B", "c1225_denchi" );
		Assert.All( new[] { "Denchi_Use", "Kuma", "Kuma_S", "Kuma_Y" }, o => Assert.True( Shown( o ) ) );
		Play( "c1214_leaf", "Icon_C", "c1229" );
		Assert.All( new[] { "Leaf_Use", "Leaf_Use_S", "Leaf_Use_SS" }, o => Assert.True( Shown( o ) ) );
		Play( "c1230_panel", "Icon_E", "c1215_panel" );
		Assert.True( Shown( "Panel_Use_S" ) );
		Assert.Equal( "(-5000, 1500, 0)", At( "AllMap" ) );
		Play( "c1212_book", "Icon_F", "c1217_ahiru" );
		Assert.True( Shown( "Book_Use" ) );
		Assert.True( Shown( "ItemICon_G" ) );
		Assert.Equal( "(7000, 0, 0)", At( "ItemUpWindow" ) );
		Play( "Icon_G", "c1205_minikey" );
		Assert.True( Shown( "MiniKey_Use" ) );
		Assert.True( Shown( "DialBt_03" ) );
		Play( "c1222_himawari", "Icon_D", "c1235_hamster" );
		Assert.True( Shown( "Hamster" ) );
		Assert.True( Shown( "HamsterAnime" ) );
		Play( "c1206_key", "Icon_H", "c1207_keyhole" );
		Assert.True( Shown( "DoorOpen" ) );
		Assert.False( Shown( "ItemICon_H" ) );
		Assert.All( new[] { "ItemICon_B", "ItemICon_C", "ItemICon_D", "ItemICon_E", "ItemICon_F", "ItemICon_G", "ItemICon_Waku" },
			o => Assert.False( Shown( o ) ) );
	}

	[Fact]
	public void TheWrongItemChangesNothing()
	{
		// Picks up four items and selects the leaf, which belongs to none of the places tapped
		// next.
		Play( "c1210_denchi", "c1214_leaf", "c1230_panel", "c1212_book", "Icon_C" );
		string printed = Play( "c1225_denchi", "c1215_panel", "c1211_medal", "c1205_minikey", "c1207_keyhole", "c1235_hamster" );
		// Stubs print every change to a scene object, sound and view, so an empty result means the
		// wrong item changed nothing at all.
		Assert.Equal( "", printed );

		Assert.Contains( "sound NOGO", Play( "c1217_ahiru" ) );
		// Read from output, which still holds the lines of the previous Play.
		Assert.Contains( "show Serifu001", output.ToString() );
		Assert.Equal( 1, g_root.item_f );
		Assert.Equal( 0, g_root.item_g );
		Assert.True( Shown( "ItemICon_F" ) );
	}

	[Fact]
	public void RightCodesUnlockTheNextView()
	{
		foreach ( var (taps, view) in new[] {
			( Taps( Times( "c1209_A1", 7 ), Times( "c1209_A2", 3 ), Times( "c1209_A3", 4 ), "c1209_kettei" ), "(-9000, 0, 0)" ),
			( Taps( Times( "c1221_C1", 7 ), Times( "c1221_C2", 2 ), Times( "c1221_C3", 5 ), "c1221_kettei" ), "(-1000, 3000, 0)" ),
			( Taps( Times( "c1216_D1", 4 ), Times( "c1216_D2", 2 ), "c1216_kettei" ), "(-6000, 4500, 0)" ),
			( Taps( Times( "c1205_E1", 5 ), Times( "c1205_E2", 2 ), "c1205_E3", "c1205_kettei" ), "(-5000, 0, 0)" ),
			( Taps( "c1208_tobira03", "c1213_right", "c1213_left", "c1213_right", "c1213_left", "c1213_left", "c1213_left", "c1213_kettei" ), "(-3000, 1500, 0)" ) } )
		{
			// The taps in each tuple run in one Play, so one unlock sound must come from the
			// kettei tap or a tap before it.
			Assert.Contains( "sound unlock", Play( taps ) );
			Assert.Equal( view, At( "AllMap" ) );
		}
		// The sprite names come from Make, which names each sprite by its array field and index.
		Assert.Equal( "Dial_A_Pic_4", host.Find( "ButtonDial_A_2" ).GetComponent< Image >().sprite.name );
		Assert.Equal( new[] { 1, 1, 1, 1, 1 }, new[] { g_root.pass_a, g_root.pass_b, g_root.pass_c, g_root.pass_d, g_root.pass_e } );
	}

	[Fact]
	public void WrongCodesPlayNgAndDialsWrap()
	{
		foreach ( string kettei in new[] { "c1209_kettei", "c1221_kettei", "c1216_kettei", "c1205_kettei" } )
		{
			// Each wrong check runs from the same view, so the AllMap position must not move on an
			// NG.
			Assert.Contains( "sound NG", Play( "c1201_tana", kettei ) );
			Assert.Equal( "(-7000, 0, 0)", At( "AllMap" ) );
		}
		// Taps each dial past its end: the first sprite is expected again, and one tap more gives
		// the second.
		Play( Taps( Times( "c1209_A1", 10 ), Times( "c1221_C1", 8 ), Times( "c1216_D1", 6 ), Times( "c1205_E1", 6 ), "c1205_E1" ) );
		Assert.Equal( new[] { "Dial_A_Pic_0", "Dial_C_Pic_0", "Dial_D_Pic_0", "Dial_E_Pic_1" },
			new[] { "ButtonDial_A_0", "ButtonDial_C_0", "ButtonDial_D_0", "ButtonDial_E_0" }
				.Select( b => host.Find( b ).GetComponent< Image >().sprite.name ) );

		// a wrong left/right code clears the presses, so the right five must follow it in full
		Play( "c1208_tobira03", "c1213_left", "c1213_kettei", "c1213_right", "c1213_left", "c1213_left", "c1213_left" );
		Assert.Contains( "sound NG", Play( "c1213_kettei" ) );
		Assert.Equal( 0, g_root.pass_b );
		// a solved dial does not open again
		Play( Taps( Times( "c1209_A1", 7 ), Times( "c1209_A2", 3 ), Times( "c1209_A3", 4 ), "c1209_kettei" ) );
		// After the code is solved, a second kettei is expected to play NG instead of opening
		// again.
		Assert.Contains( "sound NG", Play( "c1209_kettei" ) );
	}

	[Fact]
	public void DoorsOpenOnlyOnceSolved()
	{
		foreach ( var (tap, locked) in new[] { ( "c1208_tobira01", "(-8000, 0, 0)" ), ( "c1208_tobira02", "(0, 1500, 0)" ),
			( "c1208_tobira03", "(-2000, 1500, 0)" ), ( "c1208_tobira04", "(-4000, 1500, 0)" ), ( "c1201_box", "(-4000, 0, 0)" ),
			( "c1218_hikidashi02", "(0, 3000, 0)" ), ( "c1232_hamster", "(-2000, 4500, 0)" ) } )
		{
			// Without the codes or items each tap may move the view but must not play the door
			// sound.
			Assert.DoesNotContain( "sound door", Play( tap ) );
			Assert.Equal( locked, At( "AllMap" ) );
		}
		// Sets the solved state by hand instead of playing it, so the doors are tested apart from
		// the puzzles.
		g_root.pass_a = g_root.pass_b = g_root.pass_c = g_root.pass_d = g_root.pass_e = 1;
		g_root.item_a = 7;
		g_root.item_d = 2;
		foreach ( var (tap, open) in new[] { ( "c1208_tobira01", "(-9000, 0, 0)" ), ( "c1208_tobira02", "(-1000, 1500, 0)" ),
			( "c1208_tobira03", "(-3000, 1500, 0)" ), ( "c1208_tobira04", "(-6000, 4500, 0)" ), ( "c1201_box", "(-5000, 0, 0)" ),
			( "c1232_hamster", "(-3000, 4500, 0)" ) } )
		{
			Play( tap );
			Assert.Equal( open, At( "AllMap" ) );
		}
		Assert.Contains( "sound drawer", Play( "c1218_hikidashi02" ) );
		Assert.Equal( "(-1000, 3000, 0)", At( "AllMap" ) );
	}

	[Fact]
	public void ThePlantGoesOnceTheHamsterViewIsSeenAndMedalFTakenInEitherOrder()
	{
		Play( "c1232_hamster" );
		Assert.True( Shown( "Ueki" ) );
		Play( "c1232_medal_f" );
		Assert.False( Shown( "Ueki" ) );
		Play( "MoveLeft", "MoveRight" );
		Assert.Equal( "(-2000, 4500, 0)", At( "AllMap" ) );

		// Starts a fresh game so the two steps are tried in the other order.
		host = null;
		Play( "c1232_medal_f" );
		Assert.True( Shown( "Ueki" ) );
		Play( "c1232_hamster" );
		Assert.False( Shown( "Ueki" ) );
		// mita is one of the values reset by a new game, so this counts only this game's steps.
		Assert.Equal( 2, g_root.mita );
	}

	[Fact]
	public void SoundModeCycles()
	{
		Play( "seButton" );
		Assert.Equal( "SE", Text( "SeText" ) );
		Assert.False( Shown( "BgmCtr" ) );
		Assert.Equal( 1.0f, AudioListener.volume );
		Play( "seButton" );
		Assert.Equal( "MUTE", Text( "SeText" ) );
		Assert.Equal( 0.0f, AudioListener.volume );
		Play( "seButton" );
		Assert.Equal( "BGM\nSE", Text( "SeText" ) );
		Assert.True( Shown( "BgmCtr" ) );
		Assert.Equal( 1.0f, AudioListener.volume );
	}

	[Fact]
	public void SaveWritesEveryValue()
	{
		Assert.Contains( "sound save", Play( "c1238_medal_c", "c1201_sofa", "seButton", "SaveGame" ) );
		Assert.Equal( "(12000, 0, 0)", At( "ItemUpWindow" ) );
		string[] saved = File.ReadAllLines( PlayerPrefs.FileName );
		// PlayerPrefs.Save writes one key=value line per key, so this is the count of distinct
		// keys saved.
		Assert.Equal( 28, saved.Length );
		Assert.Subset( saved.ToHashSet(), new[] { "CHO_12_d_check=1", "CHO_12_item_a=1", "CHO_12_medal_c=1", "CHO_12_ichi=2",
			"CHO_12_move_d=1", "CHO_12_move_r=0", "CHO_12_se_on=1", "CHO_12_item_j=0" }.ToHashSet() );
	}

	[Fact]
	public void SaveDoesNothingAfterTheKeyOrHamsterAnimation()
	{
		foreach ( string[] use in new[] { new[] { "c1206_key", "Icon_H", "c1207_keyhole" }, new[] { "c1222_himawari", "Icon_D", "c1235_hamster" } } )
		{
			host = null;
			Play( use );
			// Play returns only the SaveGame tap's lines: no sound of any kind may be printed.
			Assert.DoesNotContain( "sound", Play( "SaveGame" ) );
			// Launch deleted the file, so it exists only if Save ran.
			Assert.False( File.Exists( PlayerPrefs.FileName ) );
		}
	}

	[Fact]
	public void MenuPanelLinksAndQuit()
	{
		Play( "CloseChoise" );
		Assert.Equal( "(11000, 0, 0)", At( "ItemUpWindow" ) );
		Play( "ContinueGame" );
		Assert.Equal( "(0, 0, 0)", At( "ItemUpWindow" ) );
		string printed = Play( "WalkThrough_iPhoroid", "Portal_Dasyutu", "Galverex_List" );
		// Counts lines instead of finding a text, so each of the three links must open once and
		// click once.
		Assert.Equal( 3, printed.Split( '\n' ).Count( l => l.StartsWith( "open http" ) ) );
		Assert.Equal( 3, printed.Split( '\n' ).Count( l => l == "sound click" ) );
		Play( "CloseGame" );
		Assert.True( Application.quit );
	}

	[Fact]
	public void TheTurnedExitKeyOpensTheDoorToTheEnding()
	{
		Play( "c1201_door" );
		Assert.Equal( "(-6000, 0, 0)", At( "AllMap" ) );
		// Without the key the door tap only moves the view; after turning the key the same tap
		// loads the ending.
		Play( "c1206_key", "Icon_H", "c1207_keyhole", "c1201_door" );
		Assert.Equal( "Ending", host.scene );

		Launch( width: 1920, height: 1080 );
		host.Tap( "PushStartBt" );
		Play( "c1206_key", "Icon_H", "c1207_keyhole", "c1201_door" );
		Assert.Equal( "Ending_B", host.scene );
	}

	[Fact]
	public void HighlightsAndSpeechHideThemselves()
	{
		// The show line is printed during the tap, but the Update that counts s_cnt down runs in
		// the 60 frames after it, so the object is hidden again by the time Play returns.
		Assert.Contains( "show Sayuu_L", Play( "c1208_tobira03", "c1213_left" ) );
		Assert.False( Shown( "Sayuu_L" ) );
		Assert.Contains( "show Sayuu_R", Play( "c1213_right" ) );
		Assert.False( Shown( "Sayuu_R" ) );
		Assert.Contains( "show Serifu001", Play( "c1217_ahiru" ) );
		Assert.False( Shown( "Serifu001" ) );
	}

	// E1
	[Fact]
	public void TheEndingDropsFallingCopies()
	{
		Play( "c1206_key", "Icon_H", "c1207_keyhole", "c1201_door" );
		// An empty name calls no handler, so each of these only runs 60 frames: 180 frames in all.
		string[] printed = Play( "", "", "" ).Split( '\n' );
		Assert.Equal( 3, printed.Count( l => l.StartsWith( "make ToraPref(Clone)" ) || l.StartsWith( "make KamoPref(Clone)" ) ) );
		Assert.InRange( printed.Count( l => l.StartsWith( "remove" ) ), 1, 2 );
		float x = host.Find( "ToraCreate" ).transform.position.x;
		Assert.InRange( x, -2.8f, 2.8f );
		// Skip(1) passes over ToraCreate, added first when the ending loads; the rest are copies
		// that Instantiate gives the prefab's Tora_control and Rigidbody2D, so Physics2D moves
		// each one down.
		Assert.All( SceneManager.objects.Skip( 1 ), o => Assert.InRange( o.transform.position.y, -1.5f, 6.0f ) );
		Assert.All( SceneManager.objects.Skip( 1 ), o => Assert.NotNull( o.GetComponent< Tora_control >() ) );
	}
}
