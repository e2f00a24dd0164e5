[System.Serializable]
public partial class JSUseExample : UnityEngine.MonoBehaviour {
    public virtual void OnGUI() {
        // The button sits at x 10, y 70 and is 200 by 70. SendMessage calls a method with that
        // name on every MonoBehaviour on this GameObject.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(10, 70, 200, 70), "Connect")) this.gameObject.SendMessage("ConnectToPlaySertivce");
    }
    /// <summary>
    /// Invoked by name from elsewhere.
    /// </summary>
    public virtual void PlayerConnectd() {
        UnityEngine.Debug.Log("Player Connected Event received");
    }
    public virtual void PlayerDisconected() {
        UnityEngine.Debug.Log("Player Disconected Event received");
    }
}
