// Stand-in for the play service (a sign-in service): it answers a connect request at once.
public class PlayService : UnityEngine.MonoBehaviour {
    public void ConnectToPlaySertivce() => this.gameObject.SendMessage("PlayerConnectd");
}
