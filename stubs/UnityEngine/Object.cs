// Stand-in for the Unity engine (UnityEngine.Object, GameObject): Unity is a host program that these
// machines lack. Objects, Unity's null for destroyed objects, components, messages and Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool mDestroyed;

		string mName = string.Empty;

		public virtual string name
		{
			get { return mName; }
			set { mName = value; }
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.mDestroyed;
			bool bNull = (object)b == null || b.mDestroyed;

			if(aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}

		public override bool Equals(object other)
		{
			return other is Object ? this == (Object)other : other == null && mDestroyed;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Gives only the name, unlike Unity, which appends the type in brackets, as in "Cube
		/// (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString()
		{
			return name;
		}

		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj);
		}

		public static Object Instantiate(Object original)
		{
			return Engine.Instantiate(original);
		}

		public static Object FindObjectOfType(Type type)
		{
			return Engine.FindObjectOfType(type);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)Engine.FindObjectOfType(typeof(T));
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> mComponents = new List<Component>();
		internal bool mActiveSelf = true;
		internal bool mAsset;
		internal Engine.SceneData mScene;
		internal Action<GameObject> mRecipe;

		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.mGameObject = this;
			mComponents.Add(transform);
			Engine.Created(this);
		}

		public bool activeSelf
		{
			get { return mActiveSelf; }
		}

		public bool activeInHierarchy
		{
			get
			{
				Transform parent = transform.parent;
				return !mDestroyed && !mAsset && mActiveSelf && (parent == null || parent.gameObject.activeInHierarchy);
			}
		}

		public SceneManagement.Scene scene
		{
			get { return new SceneManagement.Scene(transform.root.gameObject.mScene); }
		}

		public void SetActive(bool value)
		{
			if(mActiveSelf != value)
			{
				Engine.ChangeHierarchy(this, () => mActiveSelf = value);
			}
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach(Component component in mComponents)
			{
				if(type.IsInstanceOfType(component))
				{
					return component;
				}
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> found = new List<T>();
			foreach(GameObject go in Engine.Subtree(this))
			{
				if(includeInactive || go.activeInHierarchy)
				{
					foreach(Component component in go.mComponents)
					{
						if(component is T)
						{
							found.Add((T)(object)component);
						}
					}
				}
			}
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type, true);
			component.mGameObject = this;
			mComponents.Add(component);
			if(component is MonoBehaviour)
			{
				Engine.Added((MonoBehaviour)component);
			}
			return component;
		}

		public void SendMessage(string methodName)
		{
			Engine.SendMessage(this, methodName, false, null);
		}

		public void SendMessage(string methodName, object value)
		{
			Engine.SendMessage(this, methodName, true, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.Find(name);
		}
	}
}
