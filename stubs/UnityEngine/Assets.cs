// Stand-in for the Unity engine's assets (Resources, TextAsset, Texture2D, Sprite, AudioClip,
// AssetBundle, WWW): Unity is a host program that these machines lack. Assets are read from files under
// Application.dataPath; an asset bundle is a folder of such files; WWW reads StreamingAssets only
// (there is no network here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public byte[] bytes { get; internal set; }

		public string text
		{
			get { return Encoding.UTF8.GetString(bytes); }
		}
	}

	public class Texture2D : Object
	{
		public int width { get; internal set; }

		public int height { get; internal set; }
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; internal set; }

		public Rect rect
		{
			// The rect always spans the whole texture, unlike Unity, where a sprite may cover only
			// part of its texture.
			get { return new Rect(0, 0, texture.width, texture.height); }
		}
	}

	public class AudioClip : Object
	{
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> sLoaded = new Dictionary<string, Object>();

		static string Folder
		{
			get { return Path.Combine(Application.dataPath, "Resources"); }
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		public static Object Load(string path, Type type)
		{
			string directory = Path.GetDirectoryName(Path.Combine(Folder, path));
			if(!Directory.Exists(directory))
			{
				return null;
			}
			string file = Directory.GetFiles(directory, Path.GetFileName(path) + ".*").FirstOrDefault(name => Kind(name, type) != null);
			return file == null ? null : LoadFile(file, type);
		}

		public static Object[] LoadAll(string path)
		{
			return LoadAll(path, typeof(Object));
		}

		public static T[] LoadAll<T>(string path) where T : Object
		{
			return LoadAll(path, typeof(T)).Cast<T>().ToArray();
		}

		static Object[] LoadAll(string path, Type type)
		{
			string directory = Path.Combine(Folder, path);
			if(!Directory.Exists(directory))
			{
				return new Object[0];
			}
			return Directory.GetFiles(directory, "*", SearchOption.AllDirectories).OrderBy(name => name, StringComparer.Ordinal)
				.Where(name => Kind(name, type) != null).Select(name => LoadFile(name, type)).ToArray();
		}

		// The asset type a file gives for a wanted type, or null.
		static Type Kind(string file, Type type)
		{
			Type[] kinds;
			switch(Path.GetExtension(file).ToLowerInvariant())
			{
			case ".txt": case ".xml": case ".csv": case ".bytes":
				kinds = new[] { typeof(TextAsset) };
				break;
			case ".png": case ".jpg":
				kinds = new[] { typeof(Texture2D), typeof(Sprite) };
				break;
			case ".wav": case ".ogg": case ".mp3":
				kinds = new[] { typeof(AudioClip) };
				break;
			case ".prefab":
				kinds = new[] { typeof(GameObject) };
				break;
			default:
				return null;
			}
			return kinds.FirstOrDefault(kind => type.IsAssignableFrom(kind));
		}

		internal static Object LoadFile(string file, Type type)
		{
			Type kind = Kind(file, type);
			string key = file + "|" + kind;
			Object asset;
			if(sLoaded.TryGetValue(key, out asset))
			{
				return asset;
			}
			string name = Path.GetFileNameWithoutExtension(file);
			if(kind == typeof(TextAsset))
			{
				asset = new TextAsset { bytes = File.ReadAllBytes(file) };
			}
			else if(kind == typeof(Texture2D) || kind == typeof(Sprite))
			{
				// Only the width and height are taken from the file header and no pixels are kept,
				// unlike Unity's Texture2D, which holds the decoded image.
				byte[] png = File.ReadAllBytes(file);
				Texture2D texture = new Texture2D { name = name };
				if(png.Length >= 24)
				{
					texture.width = (png[16] << 24) | (png[17] << 16) | (png[18] << 8) | png[19];
					texture.height = (png[20] << 24) | (png[21] << 16) | (png[22] << 8) | png[23];
				}
				asset = kind == typeof(Sprite) ? new Sprite { texture = texture } : (Object)texture;
			}
			else if(kind == typeof(AudioClip))
			{
				asset = new AudioClip();
			}
			else
			{
				// A .prefab file gives an empty object whose recipe adds nothing, unlike Unity,
				// which restores the saved hierarchy and components.
				asset = Engine.Prefab(name, go => { });
			}
			asset.name = name;
			sLoaded[key] = asset;
			return asset;
		}
	}

	public class AssetBundle : Object
	{
		internal string mFolder;

		public Object LoadAsset(string name, Type type)
		{
			string file = Directory.GetFiles(mFolder, name + ".*", SearchOption.AllDirectories).FirstOrDefault();
			return file == null ? null : Resources.LoadFile(file, type);
		}
	}

	public class WWW : IDisposable
	{
		public bool isDone { get; private set; }

		public string error { get; private set; }

		public AssetBundle assetBundle { get; private set; }

		// jar:file://<dataPath>!/assets/X (Android's APK layout) reads <dataPath>/StreamingAssets/X;
		// file://P reads P; any other address fails, as there is no network here.
		public static WWW LoadFromCacheOrDownload(string url, int version)
		{
			// The answer is complete when returned and the version is ignored, unlike Unity, which
			// downloads asynchronously and uses the version for its cache.
			WWW www = new WWW();
			string path = null;
			int jar = url.IndexOf("!/assets/", StringComparison.Ordinal);
			if(url.StartsWith("jar:file://", StringComparison.Ordinal) && jar >= 0)
			{
				path = Path.Combine(Application.dataPath, "StreamingAssets", url.Substring(jar + "!/assets/".Length));
			}
			else if(url.StartsWith("file://", StringComparison.Ordinal))
			{
				path = url.Substring("file://".Length);
			}
			if(path == null)
			{
				www.error = "Cannot connect to destination host: " + url;
			}
			else if(!Directory.Exists(path))
			{
				www.error = "404 Not Found: " + url;
			}
			else
			{
				www.assetBundle = new AssetBundle { mFolder = path, name = Path.GetFileName(path) };
			}
			www.isDone = true;
			return www;
		}

		// A download here holds no native memory to release.
		public void Dispose()
		{
		}
	}
}
