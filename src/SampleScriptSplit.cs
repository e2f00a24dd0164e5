[System.Serializable]
public partial class SampleScriptSplit : UnityEngine.MonoBehaviour {
    public virtual void Start() {
        this.StartCoroutine(this.DelayedPlay());
    }

    public virtual void Update() {
        // Only audio follows playback. DelayedPlay drives video separately.
        CaptureControl.recAudio = this.GetComponent<UnityEngine.AudioSource>().isPlaying;
    }

    /// <summary>
    /// Play starts at 1 s. Video is on from 11 s to 18 s after Start, so CaptureControl records
    /// about 7 s and then saves.
    /// </summary>
    public virtual System.Collections.IEnumerator DelayedPlay() {
        yield return new UnityEngine.WaitForSeconds(1);
        this.GetComponent<UnityEngine.AudioSource>().Play();
        yield return new UnityEngine.WaitForSeconds(10);
        CaptureControl.recVideo = true;
        yield return new UnityEngine.WaitForSeconds(7);
        CaptureControl.recVideo = false;
    }
}
