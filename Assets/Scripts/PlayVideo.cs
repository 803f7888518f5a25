using UnityEngine;

public class PlayVideo : MonoBehaviour
{
    public virtual void Awake()
    {
        // Disables screen dimming for the whole app, not just this scene.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Runs from Awake, so the scene switches immediately on load.
        Application.LoadLevel("Main page");
    }
}
