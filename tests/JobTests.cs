using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
    readonly StringWriter log = new();
    readonly string movie = Directory.CreateTempSubdirectory().FullName + "/videotest.avi";

    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts at time zero with no game
    /// objects and an empty log.
    /// </summary>
    public JobTests() {
        Player.Reset();
        Console.SetOut(this.log);
    }

    /// <summary>
    /// Because float frame steps accumulate, the last frame may go slightly past the target;
    /// RunTo(1) takes about 60 frames.
    /// </summary>
    static void RunTo(float seconds) {
        while (Time.time < seconds) Player.Frame(1 / 60f);
    }

    /// <summary>
    /// The trailing space keeps a name such as "y" from also counting longer event names that start
    /// with it.
    /// </summary>
    int Events(string name) => this.log.ToString().Split('\n').Count(l => l.StartsWith($"FSM event {name} "));

    GameObject Scene(string name) => Program.Scene(name, Path.GetDirectoryName(this.movie) + "/");

    [Fact]
    public void CaptureFollowsTheFlag() {
        // Keeping "old" at 1 s shows the movie is not written yet; by 3 s it is replaced by the
        // stub's empty movie.
        File.WriteAllText(this.movie, "old");
        Scene("capture");
        RunTo(1);
        Assert.Equal(this.movie, CaptureControl.filePath);
        Assert.True(baKnoCapture.recOutput);
        Assert.Equal(0, QualitySettings.vSyncCount);
        Assert.InRange(Events("y"), 20, 30);
        Assert.Equal("old", File.ReadAllText(this.movie));
        RunTo(3);
        Assert.Equal(1, Events("n"));
        Assert.InRange(Events("y"), 40, 61);
        Assert.Equal(1, QualitySettings.vSyncCount);
        Assert.Empty(File.ReadAllBytes(this.movie));
    }

    [Fact]
    public void RecordingFollowsTheTrack() {
        // The capture scene gives the track a 2 s clip, so it plays at 1 s and has stopped by 3 s.
        var track = Scene("capture").GetComponent<AudioSource>();
        RunTo(1);
        Assert.True(track.isPlaying && CaptureControl.recVideo && CaptureControl.recAudio);
        RunTo(3);
        Assert.False(track.isPlaying || CaptureControl.recVideo || CaptureControl.recAudio);
    }

    [Fact]
    public void VideoIsRecordedFrom11To18Seconds() {
        // The split scene gives the track a 30 s clip.
        Scene("split");
        RunTo(0.5f);
        Assert.False(CaptureControl.recAudio);
        RunTo(10.9f);
        Assert.True(CaptureControl.recAudio && !CaptureControl.recVideo);
        RunTo(11.2f);
        Assert.True(CaptureControl.recVideo);
        RunTo(17.9f);
        Assert.True(CaptureControl.recVideo && !File.Exists(this.movie));
        RunTo(18.2f);
        Assert.True(CaptureControl.recAudio && !CaptureControl.recVideo && File.Exists(this.movie));
    }

    [Fact]
    public void HoveredLetterTurnsOnceAndLightsUp() {
        var go = Scene("letter");
        var material = go.GetComponent<MeshRenderer>().materials[0];
        var first = material.color;
        go.SendMessage("OnMouseEnter");
        RunTo(3.1f);
        // The stub sums rotation without wrapping, so a single full turn reads exactly 360.
        Assert.Equal(360, go.transform.eulerAngles.y);
        Assert.Equal(1, material.color.r, 3);
        go.SendMessage("OnMouseExit");
        RunTo(6);
        Assert.Equal(first.r, material.color.r, 3);
    }

    [Fact]
    public void ConnectsOnlyOnAClickInsideTheButton() {
        Scene("connect");
        GUI.click = new(250, 100, 0);
        Player.Frame(1 / 60f);
        Assert.Equal("", this.log.ToString());
        GUI.click = new(15, 135, 0);
        Player.Frame(1 / 60f);
        Assert.Equal("Player Connected Event received\n", this.log.ToString());
    }
}
