/*
 * Base MonoBehaviour whose empty virtual handlers receive GUI events, each given the GameObject
 * that raised it; subclasses override those they need.
 */
using UnityEngine;

public class EventManager : MonoBehaviour
{
    // 생성
    public virtual void OnCreate(GameObject gui)
    {
    }

    // 이벤트
    public virtual void OnClick(GameObject gui)
    {
    }
    // 이벤트    
    public virtual void OnPress(GameObject gui)
    {

    }
    // 이벤트
    public virtual void OnRelease(GameObject gui)
    {

    }
    // 이벤트
    public virtual void OnActivate(GameObject gui)
    {

    }
}
