using System;
using UnityEngine;

[Serializable]
public class PlayVideo : MonoBehaviour
{
    public PlayVideo() { }
    public virtual void Awake()
    {
        // Keeps the screen awake so the device does not dim or sleep.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Loads the main page right after the sleep setting is applied.
        Application.LoadLevel("Main page");
    }
    public virtual void Main() { }
}
