/*
 * Checks the shared framework pieces on their own, without starting the game: encrypted prefs and
 * the AES cipher, the resource caches, click forwarding to the receiver named GUI@, the singletons
 * and Util. Components are added to bare GameObjects, and Engine.Step or Engine.Run advances
 * frames so their start-up code and coroutines run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class FrameworkTests : GameTest
{
	class Receiver : EventManager
	{
		public List<string> calls = new List<string>();

		public override void OnCreate(GameObject gui) { calls.Add("create " + gui.name); }
		public override void OnClick(GameObject gui) { calls.Add("click " + gui.name); }
		public override void OnPress(GameObject gui) { calls.Add("press " + gui.name); }
		public override void OnRelease(GameObject gui) { calls.Add("release " + gui.name); }
	}

	class SingleReceiver : EventManagerSingleTone<SingleReceiver>
	{
		public int clicks;

		public override void OnClick(GameObject gui) { clicks++; }
	}

	[Fact]
	public void EncryptedPrefs_AreStoredEncryptedAndReadBack()
	{
		ResourceManager resources = ClassSingleton<ResourceManager>.Instance;
		resources.setPrefs(ResourceManager.treasureTimeKey, "2026-12-10");

		// The raw PlayerPrefs string differs from the value written, while getPrefs decrypts it
		// back; missing keys read as an empty string or 0.
		Assert.NotEqual("2026-12-10", PlayerPrefs.GetString(ResourceManager.treasureTimeKey));
		Assert.Equal("2026-12-10", resources.getPrefs(ResourceManager.treasureTimeKey));
		Assert.Equal(string.Empty, resources.getPrefs(ResourceManager.dragonFreeTimeKey));
		Assert.Equal(0, resources.getPrefs(ResourceManager.kingBossKey));

		PlayerPrefsManager manager = ClassSingleton<PlayerPrefsManager>.Instance;
		manager.setBlueBuffUse();
		manager.normalMonsterCount(3);
		// normalMonsterCount adds to the saved count, so 3 then 2 reads back as the text 5.
		manager.normalMonsterCount(2);
		Assert.True(manager.getBlueBuffUse());
		Assert.False(manager.getRedBuffUse());
		Assert.Equal("5", resources.getPrefs(ResourceManager.huntNormalMonsterKey));
	}

	[Fact]
	public void Aes_RoundTripsAnyTextInWholeBlocks()
	{
		AES256Cipher cipher = ClassSingleton<AES256Cipher>.Instance;

		Assert.Equal("펜의 편지, 1", cipher.AES_decrypt(cipher.AES_encrypt("펜의 편지, 1")));
		// Output is whole 16-byte blocks with padding always added: empty text gives one block and
		// sixteen characters give two.
		Assert.Equal(16, Convert.FromBase64String(cipher.AES_encrypt(string.Empty)).Length);
		Assert.Equal(32, Convert.FromBase64String(cipher.AES_encrypt("0123456789abcdef")).Length);
	}

	[Fact]
	public void ResourceCache_ServesAFolderByNameUntilRemoved()
	{
		ResourceManager resources = ClassSingleton<ResourceManager>.Instance;
		resources.LoadAtles("Character/Img");
		Assert.Equal("c_0_0", resources.GetAtles("c_0_0").name);
		resources.RemoveAtles("c_0_0");
		Assert.Throws<KeyNotFoundException>(() => resources.GetAtles("c_0_0"));
		Assert.Equal("i_1", resources.GetAtles("i_1").name);

		string data = Path.Combine(Path.GetTempPath(), "game-tests-data");
		Directory.CreateDirectory(Path.Combine(data, "Resources", "Popups"));
		File.WriteAllText(Path.Combine(data, "Resources", "Popups", "notice.prefab"), string.Empty);
		File.WriteAllText(Path.Combine(data, "Resources", "Popups", "coupon.prefab"), string.Empty);
		// Load reads prefab names from a folder under Application.dataPath, so that is pointed at
		// temp files; the finally puts dataPath back even if Load throws.
		Application.dataPath = data;
		try
		{
			resources.Load("Popups");
		}
		finally
		{
			Application.dataPath = null;
		}
		Assert.Equal("notice", resources.Get("notice").name);
		resources.Remove("notice");
		Assert.Throws<KeyNotFoundException>(() => resources.Get("notice"));
		resources.RemoveAll();
		Assert.Throws<KeyNotFoundException>(() => resources.Get("coupon"));
	}

	[Fact]
	public void ClickEvents_ReachTheReceiverNamedGuiAt()
	{
		Receiver receiver = new GameObject("GUI@").AddComponent<Receiver>();
		GameObject button = new GameObject("btn_ok");
		ClickEventReceiver events = button.AddComponent<ClickEventReceiver>();
		Engine.Step();

		// OnPress with true and false maps to press and release; once the component is disabled,
		// the fourth message adds nothing.
		button.SendMessage("OnClick");
		button.SendMessage("OnPress", true);
		button.SendMessage("OnPress", false);
		events.enabled = false;
		button.SendMessage("OnPress", true);

		Assert.Equal(new[] { "create btn_ok", "click btn_ok", "press btn_ok", "release btn_ok" }, receiver.calls);
	}

	[Fact]
	public void ClickEvents_WaitForTheReceiverToAppear()
	{
		GameObject button = new GameObject("btn_ok");
		button.AddComponent<ClickEventReceiver>();
		Engine.Run(0.2f);
		SingleReceiver receiver = new GameObject("GUI@").AddComponent<SingleReceiver>();
		Engine.Run(0.1f);

		button.SendMessage("OnClick");
		Assert.Equal(1, receiver.clicks);
		Assert.Same(receiver, SingleReceiver.Instance);
	}

	[Fact]
	public void Singletons_KeepTheFirstInstanceAndDestroyTheSecond()
	{
		Intent first = new GameObject("first").AddComponent<Intent>();
		GameObject second = new GameObject("second");
		second.AddComponent<Intent>();
		new GameObject("GUI@").AddComponent<SingleReceiver>();
		GameObject third = new GameObject("third");
		third.AddComponent<SingleReceiver>();
		Engine.Step();

		Assert.Same(first, Intent.Instance);
		// second and third go through the overloaded ==, which treats a destroyed object as null;
		// Assert.Null checks the plain reference and would fail here.
		Assert.True(second == null);
		Assert.True(third == null);
		Assert.Same(ClassSingleton<AES256Cipher>.Instance, AES256Cipher.Instance);
		// The result is expected in 3 to 4, so the upper bound 5 is never returned.
		int number = iRandom.Range(3, 5);
		Assert.InRange(number, 3, 4);
	}

	[Fact]
	public void Util_ConvertsColoursCentresRectsAndReachesInactiveChildren()
	{
		Util util = new GameObject("Util").AddComponent<Util>();
		GameObject root = new GameObject("root");
		GameObject child = new GameObject("child");
		child.transform.parent = root.transform;
		child.SetActive(false);

		// 51 / 255 is exactly 0.2, and float division rounds to the nearest value, so it equals
		// 0.2f under the stub Color's field-by-field equality.
		Assert.Equal(new Color(1f, 0f, 0.2f, 1f), Util.Convert_Color(255, 0, 51));
		// 350 and 215 centre a 100 by 50 rect on an 800 by 480 screen: (800 − 100) / 2 and (480 −
		// 50) / 2.
		Assert.Equal(new Rect(350, 215, 100, 50), Util.Instance.GetCenterScreen(100, 50));
		Assert.Same(child, Util.FindInChildren(root, "child"));

		// TimeEventPause sets timeScale to 0.5 at once and restores 1 between 0.4 and 0.8 s of run
		// time.
		util.StartCoroutine(util.TimeEventPause(0.5f, 1f));
		Assert.Equal(0.5f, Time.timeScale);
		Engine.Run(0.4f);
		Assert.Equal(0.5f, Time.timeScale);
		Engine.Run(0.4f);
		Assert.Equal(1f, Time.timeScale);
	}
}
