// Stand-in for Unity's SceneManager: holds the loaded scene's objects; a scene asked for prints one
// line and is loaded by the host once the handler or frame that asked returns.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static readonly List< GameObject > objects = new List< GameObject >();
		public static string asked;

		public static void LoadScene( string sceneName )
		{
			asked = sceneName;
			Console.WriteLine( "scene " + sceneName );
		}

		/// <summary>Puts an object into the loaded scene: from now on its changes print.</summary>
		public static void Add( GameObject obj )
		{
			obj.inScene = true;
			objects.Add( obj );
		}
	}
}
