/*
 * Scene-wide helper behaviour that keeps one instance, maps mouse and GUI coordinates onto a fixed
 * 800x480 virtual screen, and offers static helpers for colours, time, transforms and child
 * lookup. SetChangeScreen scales immediate-mode GUI from the virtual size up to the real screen,
 * and UpdateMousePosition maps the pointer back into virtual space. Both depend on MAX_SCREENSIZE
 * staying the same.
 */
using UnityEngine;
using System.Collections;

[ExecuteInEditMode]
public class Util : MonoBehaviour
{
	private static Util s_instance    = null;
	public static float yieldTime = 0.03f;

	public bool			RunInBackGround ;

	public int			CurScreen_width;
	public int			CurScreen_height;
	
	public Vector2		MAX_SCREENSIZE = new Vector2(800,480);
	public Vector2		SCREENRATE = new Vector2();
	public Vector2		m_vMousePos = new Vector2();

	public static Util	Instance
	{
		get { return s_instance; }
	}
	
	void Awake()
	{
		if (s_instance != null && Instance != this)
		{
			GameObject.Destroy(gameObject);
			return;
		}
		
		// The static instance becomes whichever Util FindObjectOfType returns, and
		// OnApplicationQuit clears it again.
		s_instance = (Util)FindObjectOfType(typeof(Util));
		
		if (s_instance == null)
		{
			Debug.LogError("an instance of is need in the scene, but ther is none.");
		}

		if(RunInBackGround)	
			Application.runInBackground = true;
	}
	
	void OnApplicationQuit()
	{
		s_instance = null;
	}

	public Vector2 GetMousePosition()
	{
		return m_vMousePos;		
	}

	public void UpdateMousePosition()
	{
		// Example: on a 1600x960 screen both rates are 0.5, so a pointer at (800, 240) becomes
		// (400, 360). The y value is flipped so that 0 is the top edge, as in GUI coordinates.
		Vector2 vMouseRate = new Vector2(MAX_SCREENSIZE.x / (float)Screen.width, MAX_SCREENSIZE.y / (float)Screen.height);
		m_vMousePos = new Vector2(Input.mousePosition.x * vMouseRate.x, (Screen.height - Input.mousePosition.y) * vMouseRate.y);		
	}
	
	public Rect GetCenterScreen(float w, float h)
	{
		// A 200x100 box gives (300, 190, 200, 100), centred in virtual space.
		return new Rect(MAX_SCREENSIZE.x * 0.5f - w * 0.5f, MAX_SCREENSIZE.y * 0.5f - h * 0.5f, w, h);	
	}	
	
	public void SetChangeScreen()
	{
		int w = Screen.width;
		int h = Screen.height;
		
		if(w != CurScreen_width || h != CurScreen_height)
		{
			CurScreen_width = w;
			CurScreen_height = h;
			
			// Recomputed only when the resolution changes; a 1600x960 screen gives (2, 2).
			SCREENRATE = new Vector2(w / MAX_SCREENSIZE.x, h / MAX_SCREENSIZE.y);
		}
			
		if(SCREENRATE.x != 1.0f || SCREENRATE.y != 1.0f)
		{
			// Scales the GUI matrix about the top-left corner so that GUI laid out in 800x480
			// units fills the real screen. The call is skipped when the screen already matches the
			// virtual size.
			GUIUtility.ScaleAroundPivot(SCREENRATE, Vector2.zero);
		}		
					
	}	
	
	public IEnumerator TimeEventPause(float ScaleFactor, float ResumeTime)
    {
        Time.timeScale=1.0f; // time Reset
        Time.timeScale=ScaleFactor;
        // Must be run with StartCoroutine. Real time is used because Time.time slows or stops with
        // the scaled timeScale, which would stretch the wait, or freeze it entirely when
        // ScaleFactor is 0.
        var StartTime = Time.realtimeSinceStartup;
 
        while ( true )
        {
            if ( Time.realtimeSinceStartup >= StartTime + ResumeTime )
            {
                Time.timeScale=1.0f;
                break;
            }
            yield return null;
        }
    }
	
	public static Color Convert_Color(int r,int g,int b)
	{
		// Maps 0-255 channels to 0-1 with full alpha; (255, 128, 0) gives about (1, 0.502, 0, 1).
		return new Color((float)r/255.0f, (float)g/255.0f, (float)b/255.0f, 1.0f);
	}
	
	public static long GetClientTime()
	{
		System.TimeSpan timedate = new System.TimeSpan(System.DateTime.Now.Ticks);
		// Returns local-time seconds counted from DateTime's zero tick, rounded to the nearest
		// whole second.
		return System.Convert.ToInt64(timedate.TotalSeconds);
	}
	
	public static void SetX(ref Transform transform, float x) 
	{
		Vector3 v = new Vector3(x, transform.position.y, transform.position.z);
		transform.position = v;
	}
 
	public static void SetY(ref Transform transform, float y) 
	{
		Vector3 v;
		v = new Vector3(transform.position.x, y, transform.position.z);
		transform.position = v;
	}
 
	public static void SetZ(ref Transform transform, float z) 
	{		
		Vector3 v;
		v = new Vector3(transform.position.x, transform.position.y, z);
		transform.position = v;
	}
	
	public static T GetSafeComponent<T>(GameObject obj) where T : MonoBehaviour
	{
		T component = obj.GetComponent<T>();
 
		// Logs an error but still returns null when the component is missing, so callers must
		// check the result.
		if(component == null)
			Debug.LogError("Expected to find component of type " + typeof(T) + " but found none", obj);

	    return component;
		
	}
	
	public static GameObject FindInChildren(GameObject go, string name)
	{
		// Passing true includes inactive objects. The list starts with go itself, so go is
		// returned if its own name matches; otherwise the first match in hierarchy order is
		// returned.
		var transforms = go.GetComponentsInChildren<Transform>(true);
		foreach (var t in transforms)
			if (t.gameObject.name == name)
				return t.gameObject;
		
		return null;
	}	
	
	internal static void SetActive(GameObject obj, bool state)
    {
        obj.SetActive(state);
    }
 
    internal static bool GetActive(GameObject obj)
    {
        return obj.activeInHierarchy;
    }
 
    internal static void SetActiveRecursively(GameObject rootObject, bool active)
    {
		rootObject.SetActive(active);
 
        // The list includes rootObject itself and its inactive children, so every object under the
        // root gets the same state.
        foreach (Transform child in rootObject.GetComponentsInChildren<Transform>(true))
        {
			child.gameObject.SetActive(active);
        }
    }
}
