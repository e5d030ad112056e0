// Plain stand-in for Unity's UnityEngine.UI: the two components that the scripts switch on and off.
namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Text : Behaviour {
	}
}
