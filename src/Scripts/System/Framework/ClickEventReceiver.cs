/*
 * Forwards click, press and release callbacks from its GameObject to a receiver object by
 * SendMessage, passing itself as the argument. Start first polls every Util.yieldTime until a
 * GameObject named "GUI@" plus RootName exists, then sends OnCreate.
 */
using UnityEngine;
using System.Collections;

public class ClickEventReceiver : MonoBehaviour
{
	private string RootName				= string.Empty;
	public GameObject Reciver 			= null;
	
	private void _SendMessage(string messageName)
	{	
		if(Reciver == null)
		{
			Debug.LogWarning("Not Find Reciver:" + gameObject.name);
			return;
		}
		
		Reciver.SendMessage(messageName,gameObject);
	}
	
	
	void Awake()
	{
	}
	
	IEnumerator Start()
	{
		if(Reciver == null)
		{
      for (;;)
			{
				Reciver = GameObject.Find("GUI@"+RootName);
				if(Reciver != null)
					break;
				
				yield return new WaitForSeconds(Util.yieldTime);
			}
		}
		_SendMessage("OnCreate");
	}
	
	void OnClick()
	{
		_SendMessage("OnClick");
	}
	
	void OnPress(bool isPressed)
	{
		// While this component is disabled, both press and release are dropped.
		if(enabled)
		{
			if(isPressed)
				_SendMessage("OnPress");
			else
				_SendMessage("OnRelease");
		}
	}
	
	void OnActivate() 	{}
}
