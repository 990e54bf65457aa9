// Stand-in for the Unity 4 engine API (UnityEngine): rendering, text, audio and animation pieces that only keep their values.
namespace UnityEngine
{
	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public int renderQueue { get; set; } = 2000;
		public Vector2 mainTextureOffset { get; set; }
		/// <summary>
		/// Only the "_MainTex" offset is kept here; Unity sets the offset of any named texture
		/// property.
		/// </summary>
		public void SetTextureOffset(string propertyName, Vector2 offset) { if (propertyName == "_MainTex") mainTextureOffset = offset; }
	}

	public class Renderer : Component
	{
		Material mat;
		public Material material { get { return mat ??= new Material(); } set { mat = value; } }
		public bool enabled { get; set; } = true;
		internal override void Cloned() { if (mat is object) mat = (Material)mat.Copy(); }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }
	public class AudioClip : Object { }

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
	}

	public class GUITexture : Behaviour { }

	public class AudioSource : Behaviour
	{
		int playedFrame = -1;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1;
		// Sounds have no length here: a source counts as playing during the frame it was started.
		public bool isPlaying => playedFrame == Engine.frame;
		public void Play() { playedFrame = Engine.frame; }
		public void Stop() { playedFrame = -1; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1;
	}

	public class ParticleSystem : Component
	{
		public float emissionRate { get; set; } = 10;
	}

	public class Animator : Behaviour
	{
		public void SetBool(string name, bool value) { }
	}

	public class Animation : Behaviour
	{
		/// <summary>
		/// Always reports success here; Unity returns false when the animation cannot be played.
		/// </summary>
		public bool Play(string animation) => true;
	}

	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class AddComponentMenu : System.Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
