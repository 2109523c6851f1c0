/*
 * Send and receive methods that each only write a log message.
 */
using UnityEngine;

public class DataCommunication : Singleton <DataCommunication>
{
	public void DataSend()
	{
		Debug.Log("전송");
	}

	public void DataReceive()
	{
		Debug.Log("받다.");
	}
}
