[System.Serializable]
public partial class CaptureControl : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Set only by StartCapture and StopCapture, so Update can tell when the shared recVideo flag
    /// has changed.
    /// </summary>
    private bool recording = false;
    [System.NonSerialized]
    public static bool recVideo = false;
    [System.NonSerialized]
    public static bool recAudio = false;
    [System.NonSerialized]
    public static string filePath;
    private int tempVsync;
    /// <summary>
    /// Fixed time of the last "y" event. It starts at zero.
    /// </summary>
    private float capTime;
    private int imageQuality;
    private float framerate;
    public UnityEngine.RenderTexture inputText;
    public string inputdir;
    public PlayMakerFSM behaviourrr;
    public virtual void Start() {
        this.framerate = 30f;
        this.imageQuality = 75;
        this.recording = false;
        recVideo = false;
        recAudio = false;
        // Saves the current vSync setting so that StopCapture can restore it after capture turns
        // it off.
        this.tempVsync = UnityEngine.QualitySettings.vSyncCount;
        baKnoCapture.inputText = this.inputText;
        baKnoCapture.PrepareVideo(this.imageQuality);
    }

    public virtual void Update() {
        if (recVideo) {
            if (!this.recording) this.StartCapture();
        } else if (this.recording) this.StopCapture();
        // Passes the audio flag on every frame, whatever state the video capture is in.
        baKnoCapture.recOutput = recAudio;
    }

    public virtual void FixedUpdate() {
        // Fires at most once per fixed step. At 30 fps the interval is about 0.033 s, so with 0.02
        // s steps it fires every second step (0.04 s).
        if (this.recording && UnityEngine.Time.fixedTime > this.capTime + 1 / this.framerate) {
            this.capTime = UnityEngine.Time.fixedTime;
            this.behaviourrr.SendEvent("y");
        }
    }

    public virtual void StartCapture() {
        // inputdir is joined as is, so it needs a trailing separator.
        filePath = this.inputdir + "videotest.avi";
        recVideo = true;
        recAudio = true;
        this.recording = true;
        UnityEngine.QualitySettings.vSyncCount = 0;
    }

    public virtual void StopCapture() {
        recVideo = false;
        recAudio = false;
        this.recording = false;
        this.behaviourrr.SendEvent("n");
        UnityEngine.QualitySettings.vSyncCount = this.tempVsync;
        // Runs after the "n" event. filePath was set by StartCapture.
        SaveMovie();
    }

    public static void SaveMovie() {
        var buffer = baKnoCapture.GetBinary();
        System.IO.File.WriteAllBytes(filePath, buffer);
    }
}
