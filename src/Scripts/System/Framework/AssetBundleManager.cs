/*
 * Downloads an asset bundle in a coroutine, reusing Unity's cache for the same url and version,
 * keeps it and serves its assets by name and type. getObject returns null until a download
 * succeeds. A failed download keeps the previous bundle, and downloadComplete hears the result
 * either way.
 */
using UnityEngine;
using System;
using System.Collections;

// Fetches an asset bundle and serves the assets in it.
public class AssetBundleManager : Singleton<AssetBundleManager>
{
	public delegate void OnDownLoadNotification(bool result);

	public OnDownLoadNotification downloadComplete;

	AssetBundle mAssetBundle;

	public void assetBundleRequest(string url, int version)
	{
		StartCoroutine(download(url, version));
	}

	IEnumerator download(string url, int version)
	{
		WWW www = WWW.LoadFromCacheOrDownload(url, version);
		yield return www;

		bool result = string.IsNullOrEmpty(www.error);
		if(result)
		{
			mAssetBundle = www.assetBundle;
		}
		else
		{
			Debug.LogError("asset bundle: " + www.error);
		}
		www.Dispose();

		if(downloadComplete != null)
		{
			downloadComplete(result);
		}
	}

	public UnityEngine.Object getObject(string name, Type type)
	{
		return mAssetBundle == null ? null : mAssetBundle.LoadAsset(name, type);
	}
}
