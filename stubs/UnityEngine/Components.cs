// Stand-in for Unity's rendering, text, UI and audio components: they hold what the scripts set, and audio prints what it plays.
namespace UnityEngine {

	public class Sprite : Object {
		public Sprite(string name) {
			this.name = name;
		}
	}

	public class SpriteRenderer : Component {
		public Color color = new Color(1f, 1f, 1f, 1f);
		public Sprite sprite;
	}

	public class Light : Component {
		public float spotAngle = 110f;
		public float intensity = 4f;
	}

	public class Camera : Component {
	}

	public class TextMesh : Component {
		public string text = string.Empty;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1f;

		public void Play() {
			Engine.output("[music] " + (clip == null ? "none" : clip.name));
		}

		public void PlayOneShot(AudioClip sound) {
			Engine.output("[sound] " + (sound == null ? "none" : sound.name));
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text = string.Empty;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Scrollbar : Component {
		public float value;
	}
}
