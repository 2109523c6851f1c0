// Replacement of NGUI's EventDelegate: NGUI is outside code that no registry serves. A target and the
// name of one of its methods, with the arguments set in its parameters, as the inspector stores them.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate
{
	public class Parameter
	{
		public Object obj;
	}

	readonly MonoBehaviour mTarget;
	readonly string mMethodName;
	readonly MethodInfo mMethod;

	public Parameter[] parameters;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		mTarget = target;
		mMethodName = methodName;
		for(int count = 0; count < 3 && mMethod == null; count++)
		{
			mMethod = Engine.FindMethod(target.GetType(), methodName, count);
		}
		parameters = new Parameter[mMethod == null ? 0 : mMethod.GetParameters().Length];
		for(int i = 0; i < parameters.Length; i++)
		{
			parameters[i] = new Parameter();
		}
	}

	public bool Execute()
	{
		if(mTarget == null || mMethod == null)
		{
			return false;
		}
		object[] arguments = new object[parameters.Length];
		for(int i = 0; i < parameters.Length; i++)
		{
			arguments[i] = parameters[i].obj;
		}
		Engine.Invoke(mMethod, mTarget, arguments);
		return true;
	}

	public override bool Equals(object obj)
	{
		EventDelegate other = obj as EventDelegate;
		return other != null && mTarget == other.mTarget && mMethodName == other.mMethodName;
	}

	public override int GetHashCode()
	{
		return mMethodName.GetHashCode();
	}

	public static void Execute(List<EventDelegate> list)
	{
		foreach(EventDelegate del in list.ToArray())
		{
			del.Execute();
		}
	}

	// Adds the delegate unless the list holds it already.
	public static void Add(List<EventDelegate> list, EventDelegate ev)
	{
		if(!list.Contains(ev))
		{
			list.Add(ev);
		}
	}
}
