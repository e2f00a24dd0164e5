// Stand-in for PlayMaker's state machine: SendEvent only logs the event.
public class PlayMakerFSM : UnityEngine.MonoBehaviour {
    public void SendEvent(string eventName) => UnityEngine.Debug.Log($"FSM event {eventName} at {UnityEngine.Time.time:F2} s");
}
