/*
 * Lazily creates one instance per subclass on first Instance read; OnApplicationQuit drops it so
 * the next read builds a new one.
 */
using UnityEngine;

public abstract class ClassSingleton<T> where T: ClassSingleton<T>, new()
{
	protected static T _instance = null;

  public static T Instance
  {
    get {
      if(_instance == null)
      {
        _instance = new T();
      }
      return _instance;
    }
  }

  /// 手动调用，以析构实例
  public void OnApplicationQuit()
  {
    _instance = null;
  }
	
	public virtual void Init(){}

}
