// Stand-in for the parts of Unity's UI that the scripts in src/ call: each change prints one line.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		string shown = "";

		public string text
		{
			get => shown;
			set { shown = value; gameObject.Show( name + " text " + value.Replace( "\n", "\\n" ) ); }
		}
	}

	public class Image : Component
	{
		Sprite shown;

		public Sprite sprite
		{
			get => shown;
			set { shown = value; gameObject.Show( name + " sprite " + value.name ); }
		}
	}
}
