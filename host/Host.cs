// The host: does Unity's part for the scripts in src/, and no more. It builds each scene's objects
// (scenes are not written; their objects are made from the fields that the scripts fill), calls Start
// and Update on active objects, calls the handler that each tapped button calls (one name a line on
// standard input; a second, 60 frames, passes after each line) and loads the scenes asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
	// What the scripts only ever show starts hidden; the rest starts shown.
	static readonly Regex StartsHidden =
		new Regex( "^(ItemICon_|Kuma|Serifu|Sayuu_|DialBt_|ContButton$|PrivacyPage$|Hamster$|DoorOpen$)|_Use|Anime$" );
	static readonly string[] GameClips =
		{ "select", "select", "get", "NOGO", "save", "drawer", "unlock", "NG", "door", "left-right", "click" };

	readonly HashSet< MonoBehaviour > started = new HashSet< MonoBehaviour >();
	public string scene;

	public static void Main( string[] args )
	{
		Host host = args.Length > 1 ? new Host( int.Parse( args[ 0 ] ), int.Parse( args[ 1 ] ) ) : new Host( 1080, 1920 );
		string line;
		while ( !Application.quit && ( line = Console.ReadLine() ) != null )
		{
			host.Tap( line.Trim() );
		}
	}

	/// <summary>Starts the game as the phone does: the screen's size, the saved values, then "Title".</summary>
	public Host( int width, int height )
	{
		Screen.width = width;
		Screen.height = height;
		Application.quit = false;
		PlayerPrefs.Load();
		SceneManager.LoadScene( "Title" );
		LoadAsked();
	}

	public GameObject Find( string name ) => SceneManager.objects.FirstOrDefault( o => o.name == name );

	/// <summary>Calls the handler on the scene's behaviour that has it, then lets a second pass.</summary>
	public void Tap( string handler )
	{
		if ( handler != "" )
		{
			MethodInfo method = null;
			MonoBehaviour target = Behaviours().FirstOrDefault( b => ( method = b.GetType().GetMethod( handler,
				BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, Type.EmptyTypes ) ) != null );
			if ( target == null )
			{
				Console.WriteLine( "no button in " + scene + " calls " + handler );
			}
			else
			{
				Call( target, method );
				LoadAsked();
			}
		}

		for ( int frame = 0; frame < 60 && !Application.quit; frame++ )
		{
			Frame();
		}
	}

	void Frame()
	{
		StartNew();
		foreach ( MonoBehaviour b in Behaviours().Where( started.Contains ) )
		{
			if ( Active( b ) )
			{
				Call( b, "Update" );
			}
		}
		Physics2D.Simulate( 1.0f / 60.0f );
		LoadAsked();
	}

	/// <summary>Calls Start once on each script whose object is active, before its first Update.</summary>
	void StartNew()
	{
		foreach ( MonoBehaviour b in Behaviours().Where( Active ) )
		{
			if ( started.Add( b ) )
			{
				Call( b, "Start" );
			}
		}
	}

	static bool Active( MonoBehaviour b ) => b.gameObject.activeSelf && SceneManager.objects.Contains( b.gameObject );

	static IEnumerable< MonoBehaviour > Behaviours() => SceneManager.objects.SelectMany( o => o.GetComponents< MonoBehaviour >() ).ToList();

	static void Call( MonoBehaviour target, string method ) =>
		Call( target, target.GetType().GetMethod( method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ) );

	/// <summary>As Unity does, an error in a script is reported and the game goes on.</summary>
	static void Call( MonoBehaviour target, MethodInfo method )
	{
		try
		{
			method?.Invoke( target, null );
		}
		catch ( TargetInvocationException e )
		{
			Console.WriteLine( "error in " + target.GetType().Name + "." + method.Name + ": " + e.InnerException.Message );
		}
	}

	void LoadAsked()
	{
		if ( SceneManager.asked == null )
		{
			return;
		}
		scene = SceneManager.asked;
		SceneManager.asked = null;
		SceneManager.objects.Clear();
		started.Clear();

		switch ( scene )
		{
		case "Title":
			Make< g_root >( "Title", "select" );
			break;

		case "Game_01":
		case "Game_02":
			Make< game_main >( "Room", GameClips );
			break;

		case "Ending":
		case "Ending_B":
			ToraCreate spawner = new GameObject( "ToraCreate" ).AddComponent< ToraCreate >();
			spawner.transform.position = new Vector3( 0.0f, 6.0f, 0.0f );
			spawner.ToraPref = Prefab( "ToraPref" );
			spawner.KamoPref = Prefab( "KamoPref" );
			SceneManager.Add( spawner.gameObject );
			break;
		}

		StartNew();
	}

	/// <summary>Makes the scene's main object with its script, its sounds and the objects its fields name.</summary>
	static void Make< T >( string name, params string[] clips ) where T : MonoBehaviour, new()
	{
		GameObject main = new GameObject( name );
		T script = main.AddComponent< T >();
		foreach ( string clip in clips )
		{
			main.AddComponent< AudioSource >().clip = new AudioClip { name = clip };
		}
		SceneManager.Add( main );

		foreach ( FieldInfo field in typeof( T ).GetFields() )
		{
			if ( field.FieldType == typeof( GameObject ) )
			{
				GameObject obj = new GameObject( field.Name );
				if ( field.Name.StartsWith( "MedalText" ) || field.Name == "SeText" )
				{
					obj.AddComponent< Text >();
				}
				if ( field.Name == "Sayuu_L" )
				{
					obj.AddComponent< SnowmanBt >();
				}
				if ( field.Name == "Sayuu_R" || field.Name.StartsWith( "Serifu" ) )
				{
					obj.AddComponent< SerifuBt >();
				}
				obj.SetActive( !StartsHidden.IsMatch( field.Name ) );
				SceneManager.Add( obj );
				field.SetValue( script, obj );
			}
			else if ( field.GetValue( script ) is GameObject[] buttons )
			{
				for ( int i = 0; i < buttons.Length; i++ )
				{
					buttons[ i ] = new GameObject( field.Name + "_" + i );
					buttons[ i ].AddComponent< Image >();
					SceneManager.Add( buttons[ i ] );
				}
			}
			else if ( field.GetValue( script ) is Sprite[] sprites )
			{
				for ( int i = 0; i < sprites.Length; i++ )
				{
					sprites[ i ] = new Sprite { name = field.Name + "_" + i };
				}
			}
		}
	}

	/// <summary>A prefab: not in the scene, copied by Instantiate; its copies fall under 2D physics.</summary>
	static GameObject Prefab( string name )
	{
		GameObject prefab = new GameObject( name );
		prefab.AddComponent< Tora_control >();
		prefab.AddComponent< Rigidbody2D >();
		return prefab;
	}
}
