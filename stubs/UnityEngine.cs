// Stand-in for the parts of the UnityEngine that the scripts in src/ and the host in host/ call.
// Unity is the host of these scripts; it can't run here and is not rebuilt. This stands in for its
// screen and speaker too: each change that a player would see or hear prints one line.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static GameObject Instantiate( GameObject original, Vector3 position, Quaternion rotation )
		{
			GameObject copy = new GameObject( original.name + "(Clone)" );
			foreach ( Component c in original.components.Where( c => !( c is Transform ) ) )
			{
				copy.Add( c.Copy() );
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive( original.activeSelf );
			SceneManager.Add( copy );
			Console.WriteLine( "make " + copy.name + " at " + position );
			return copy;
		}

		public static void Destroy( GameObject obj )
		{
			if ( SceneManager.objects.Remove( obj ) )
			{
				obj.inScene = false;
				Console.WriteLine( "remove " + obj.name );
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; private set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent< T >() => gameObject.GetComponent< T >();
		public T[] GetComponents< T >() => gameObject.GetComponents< T >();

		internal Component Copy() => (Component)MemberwiseClone();

		internal void Attach( GameObject owner ) => gameObject = owner;
	}

	public class MonoBehaviour : Component
	{
	}

	public class GameObject : Object
	{
		internal readonly List< Component > components = new List< Component >();
		internal bool inScene;
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject( string name )
		{
			this.name = name;
			transform = AddComponent< Transform >();
		}

		public T AddComponent< T >() where T : Component, new()
		{
			Screen.constructing = true;
			T c;
			try
			{
				c = new T();
			}
			finally
			{
				Screen.constructing = false;
			}
			Add( c );
			return c;
		}

		internal void Add( Component c )
		{
			c.Attach( this );
			components.Add( c );
		}

		public T GetComponent< T >() => components.OfType< T >().FirstOrDefault();
		public T[] GetComponents< T >() => components.OfType< T >().ToArray();

		public void SetActive( bool value )
		{
			if ( value != activeSelf )
			{
				activeSelf = value;
				Show( ( value ? "show " : "hide " ) + name );
			}
		}

		// Prints a change to an object only once it is in the loaded scene; building it prints nothing.
		internal void Show( string line )
		{
			if ( inScene )
			{
				Console.WriteLine( line );
			}
		}
	}

	/// <summary>There is no hierarchy, so position and localPosition are one.</summary>
	public class Transform : Component
	{
		internal Vector3 at;
		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 position
		{
			get => at;
			set { at = value; gameObject.Show( name + " at " + value ); }
		}

		public Vector3 localPosition { get => position; set => position = value; }
	}

	/// <summary>A body that Physics2D drops under gravity.</summary>
	public class Rigidbody2D : Component
	{
		internal float speed;
	}

	public static class Physics2D
	{
		/// <summary>Moves each body in the scene on by one step under gravity.</summary>
		public static void Simulate( float step )
		{
			foreach ( GameObject obj in SceneManager.objects.Where( o => o.activeSelf ) )
			{
				Rigidbody2D body = obj.GetComponent< Rigidbody2D >();
				if ( body != null )
				{
					body.speed -= 9.81f * step;
					obj.transform.at.y += body.speed * step;
				}
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3( float x, float y, float z ) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() => FormattableString.Invariant( $"({x:0.##}, {y:0.##}, {z:0.##})" );
	}

	public struct Quaternion
	{
		public static readonly Quaternion identity;
	}

	/// <summary>As in Unity, the size can't be read while a component is constructed.</summary>
	public static class Screen
	{
		internal static bool constructing;
		static int w = 1080, h = 1920;

		public static int width { get => Read( w, "width" ); set => w = value; }
		public static int height { get => Read( h, "height" ); set => h = value; }

		static int Read( int value, string name ) => constructing
			? throw new InvalidOperationException( "get_" + name + " is not allowed to be called from a MonoBehaviour"
				+ " constructor (or instance field initializer), call it in Awake or Start instead." )
			: value;
	}

	public static class Input
	{
		public static bool multiTouchEnabled = true;
	}

	public static class Random
	{
		static readonly System.Random rng = new System.Random();

		public static float Range( float min, float max ) => min + (float)rng.NextDouble() * ( max - min );
	}

	/// <summary>Keeps its values in a file in the current folder, so that a save outlives the run.</summary>
	public static class PlayerPrefs
	{
		public const string FileName = "PlayerPrefs.txt";
		static readonly Dictionary< string, int > values = new Dictionary< string, int >();

		/// <summary>Reads the saved values back, as the phone does when the app starts.</summary>
		public static void Load()
		{
			values.Clear();
			if ( System.IO.File.Exists( FileName ) )
			{
				foreach ( string line in System.IO.File.ReadAllLines( FileName ) )
				{
					string[] pair = line.Split( '=' );
					values[ pair[ 0 ] ] = int.Parse( pair[ 1 ] );
				}
			}
		}

		public static int GetInt( string key ) => values.TryGetValue( key, out int value ) ? value : 0;

		public static void SetInt( string key, int value ) => values[ key ] = value;

		public static void Save() =>
			System.IO.File.WriteAllLines( FileName, values.Select( pair => pair.Key + "=" + pair.Value ) );
	}

	public static class Application
	{
		public static bool quit;

		public static void OpenURL( string url ) => Console.WriteLine( "open " + url );

		public static void Quit()
		{
			quit = true;
			Console.WriteLine( "quit" );
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void PlayOneShot( AudioClip clip ) => Console.WriteLine( "sound " + clip.name );
	}

	public static class AudioListener
	{
		static float level = 1.0f;

		public static float volume
		{
			get => level;
			set { level = value; Console.WriteLine( "volume " + value ); }
		}
	}

	public class Sprite : Object
	{
	}
}
