// Stand-in for the Unity engine: the frame loop, level loading, input and the plain parts, written from the game's calls.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		public static System.Action<int> levelBuilder;
		public static int frameCount;
		internal static HashSet<GameObject> doomed = new HashSet<GameObject>();
		static int loading = -1;

		public static void LoadLevel(int index) => loading = index;

		// One frame: the level asked for, Start once, the rigidbodies, Update, then what was destroyed goes.
		public static void Frame()
		{
			if (loading >= 0)
			{
				GameObject.all.Clear();
				levelBuilder(loading);
				loading = -1;
			}
			var scripts = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (var b in scripts.Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach (var r in Object.FindObjectsOfType<Rigidbody2D>())
				r.Step();
			foreach (var b in scripts.Where(b => b.gameObject.activeInHierarchy))
				b.Call("Update");
			foreach (var g in doomed)
				g.Remove();
			doomed.Clear();
			Input.last = new HashSet<KeyCode>(Input.held);
			frameCount++;
		}
	}

	public enum KeyCode { Space, U, Escape, UpArrow, DownArrow, LeftArrow, RightArrow }

	public static class Input
	{
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> last = new HashSet<KeyCode>();
		static readonly Dictionary<string, KeyCode> buttons = new Dictionary<string, KeyCode> { ["Jump"] = KeyCode.Space };

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetButton(string buttonName) => GetKey(buttons[buttonName]);
		public static bool GetButtonUp(string buttonName) => last.Contains(buttons[buttonName]) && !GetButton(buttonName);

		public static float GetAxis(string axisName) => axisName == "Horizontal"
			? Axis(KeyCode.RightArrow, KeyCode.LeftArrow)
			: Axis(KeyCode.UpArrow, KeyCode.DownArrow);

		/// <summary>
		/// Keys give -1, 0 or 1 at once here. Unity smooths keyboard axes over several frames.
		/// </summary>
		static float Axis(KeyCode plus, KeyCode minus) => (GetKey(plus) ? 1 : 0) - (GetKey(minus) ? 1 : 0);
	}

	// Art is a blank placeholder: a sprite is only shown or not.
	public class SpriteRenderer : Component
	{
		public bool enabled = true;
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class AudioClip : Object
	{
	}

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}

	// Editor drawing: there is no editor here, so nothing is drawn.
	public static class Gizmos
	{
		public static Color color;
		public static void DrawRay(Vector3 from, Vector3 direction) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	// A button whose click sends its message to its target, as the game's buttons are wired.
	public class Button : Component
	{
		public GameObject target;
		public string message;
		public void Click() => target.SendMessage(message);
	}
}
