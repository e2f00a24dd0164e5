[System.Serializable]
public partial class SampleScript : UnityEngine.MonoBehaviour {
    public virtual void Start() {
        this.GetComponent<UnityEngine.AudioSource>().Play();
    }

    public virtual void Update() {
        // Both flags follow playback, so CaptureControl starts capturing when the clip plays and
        // stops and saves when it ends.
        CaptureControl.recVideo = this.GetComponent<UnityEngine.AudioSource>().isPlaying;
        CaptureControl.recAudio = this.GetComponent<UnityEngine.AudioSource>().isPlaying;
    }
}
