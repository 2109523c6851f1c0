// Stand-in for the Unity engine's components (Component, Transform, Behaviour, MonoBehaviour, Camera,
// Animation) and coroutine yields: Unity is a host program that these machines lack.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject mGameObject;

		public GameObject gameObject
		{
			get { return mGameObject; }
		}

		public Transform transform
		{
			get { return mGameObject.transform; }
		}

		public override string name
		{
			get { return mGameObject.name; }
			set { mGameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return mGameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> mChildren = new List<Transform>();

		Transform mParent;

		public Vector3 localPosition;

		public Vector3 localScale = Vector3.one;

		public Transform parent
		{
			get { return mParent; }
			set
			{
				if(mParent == value)
				{
					return;
				}
				Engine.SceneData scene = root.gameObject.mScene;
				Engine.ChangeHierarchy(gameObject, () =>
				{
					if(mParent != null)
					{
						mParent.mChildren.Remove(this);
					}
					// Local position and scale are kept, so the world position moves with the new
					// parent, unlike Unity, whose parent setter keeps the world position.
					mParent = value;
					if(value == null)
					{
						gameObject.mScene = scene;
					}
					else
					{
						value.mChildren.Add(this);
					}
				});
			}
		}

		public Transform root
		{
			get { return mParent == null ? this : mParent.root; }
		}

		public Vector3 position
		{
			// No rotation exists here, so position combines only parent positions and scales,
			// unlike Unity, which also applies parent rotations.
			get { return mParent == null ? localPosition : mParent.position + Vector3.Scale(mParent.lossyScale, localPosition); }
			set { localPosition = mParent == null ? value : Vector3.Divide(value - mParent.position, mParent.lossyScale); }
		}

		Vector3 lossyScale
		{
			get { return mParent == null ? localScale : Vector3.Scale(mParent.lossyScale, localScale); }
		}

		public int childCount
		{
			get { return mChildren.Count; }
		}

		public Transform GetChild(int index)
		{
			return mChildren[index];
		}

		public Transform Find(string path)
		{
			Transform found = this;
			foreach(string part in path.Split('/'))
			{
				found = found.mChildren.Find(child => child.name == part);
				if(found == null)
				{
					return null;
				}
			}
			return found;
		}
	}

	public class Behaviour : Component
	{
		bool mEnabled = true;

		public bool enabled
		{
			get { return mEnabled; }
			set
			{
				mEnabled = value;
				if(this is MonoBehaviour)
				{
					Engine.Refresh((MonoBehaviour)this);
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool mAwoken;
		internal bool mOn;
		internal bool mStarted;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}
	}

	public sealed class Camera : Behaviour
	{
	}

	public sealed class Animation : Behaviour
	{
		string mPlaying;

		public bool Play(string animation)
		{
			// Only the name is recorded, so Play always returns true and IsPlaying stays true
			// until another Play, unlike Unity, which needs a clip and ends it.
			mPlaying = animation;
			return true;
		}

		public bool IsPlaying(string name)
		{
			return mPlaying == name;
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float mSeconds;

		public WaitForSeconds(float seconds)
		{
			mSeconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour mOwner;
		internal readonly IEnumerator mRoutine;
		internal object mWait;
		internal float mResumeTime;
		internal int mFrame;
		internal bool mDone;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			mOwner = owner;
			mRoutine = routine;
		}
	}

	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : System.Attribute
	{
	}
}
