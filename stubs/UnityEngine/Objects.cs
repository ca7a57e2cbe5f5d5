// Stand-in for the Unity engine's scene objects (Object, GameObject, Component, MonoBehaviour,
// Transform). Not the real engine: only what the game's scripts call, written from those calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		internal virtual bool alive { get { return !destroyed; } }

		/// <summary>
		/// False for null and for a destroyed object, as the engine's own check.
		/// </summary>
		public static implicit operator bool (Object o)
		{
			return o is not null && o.alive;
		}

		public static void Destroy (Object obj, float t)
		{
			Host.destroys.Add ((obj, Host.time + t));
		}

		/// <summary>
		/// Clones the object with copies of its components into the loaded scene.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			var clone = new GameObject (original.name + "(Clone)") { tag = original.tag };
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			// Skips the Transform, then copies only the root's other components. Children are not
			// cloned, unlike Unity's Instantiate, which copies the whole hierarchy.
			foreach (var c in original.components.Skip (1))
				clone.Attach (c.Copy ());
			return clone;
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			return GameObject.Active ().SelectMany (o => o.components).OfType<T> ().FirstOrDefault ();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			Attach (new Transform ());
			Host.objects.Add (this);
		}

		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal override bool alive { get { return !destroyed && (transform.parent == null || transform.parent.gameObject.alive); } }
		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }

		/// <summary>
		/// Only sets the flag. Unlike Unity, activating or deactivating sends no OnEnable or
		/// OnDisable, and a component added while its object was inactive never gets Awake.
		/// </summary>
		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			return (T)Attach (new T ());
		}

		internal Component Attach (Component c)
		{
			c.gameObject = this;
			c.name = name;
			components.Add (c);
			if (activeInHierarchy)
				Host.Send (c, "Awake");
			return c;
		}

		// Only active objects of the loaded scene are seen.
		internal static IEnumerable<GameObject> Active ()
		{
			return Host.objects.Where (o => o.activeInHierarchy);
		}

		public static GameObject Find (string name)
		{
			return Active ().FirstOrDefault (o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return FindGameObjectsWithTag (tag).FirstOrDefault ();
		}

		/// <summary>
		/// A tag that no object uses gives an empty array here, unlike Unity, which throws for a
		/// tag not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Active ().Where (o => o.tag == tag).ToArray ();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		internal override bool alive { get { return !destroyed && gameObject.alive; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal virtual Component Copy ()
		{
			return (Component)MemberwiseClone ();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			Host.Step (this, routine);
		}
	}

	/// <summary>
	/// Keeps its place relative to its parent, so children move with it.
	/// </summary>
	public class Transform : Component {
		Transform mParent;
		Vector3 mLocalPosition;
		Quaternion mLocalRotation = Quaternion.identity;

		public Transform parent {
			get { return mParent; }
			set {
				var p = position;
				var r = rotation;
				mParent = value;
				position = p;
				rotation = r;
			}
		}

		public Vector3 position {
			get { return mParent == null ? mLocalPosition : mParent.position + mParent.rotation * mLocalPosition; }
			set { mLocalPosition = mParent == null ? value : Quaternion.Inverse (mParent.rotation) * (value - mParent.position); }
		}

		public Quaternion rotation {
			get { return mParent == null ? mLocalRotation : mParent.rotation * mLocalRotation; }
			set { mLocalRotation = mParent == null ? value : Quaternion.Inverse (mParent.rotation) * value; }
		}

		public Quaternion localRotation {
			get { return mLocalRotation; }
			set { mLocalRotation = value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		public Vector3 forward {
			get { return rotation * new Vector3 (0f, 0f, 1f); }
			set { rotation = Quaternion.LookRotation (value); }
		}

		public Vector3 InverseTransformDirection (Vector3 direction)
		{
			return Quaternion.Inverse (rotation) * direction;
		}
	}
}
