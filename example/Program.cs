// The start: plays the Unity player's part, 60 frames a second for 20 s of game time.
// Usage: dotnet run -- capture|split|letter|connect [OUTDIR/]
using UnityEngine;

public static class Program {
    public static GameObject Scene(string name, string dir) {
        var go = new GameObject();
        if (name == "letter") {
            go.AddComponent<MeshRenderer>().materials = new[] { new Material { color = new(0.2f, 0.4f, 0.8f, 1) } };
            go.AddComponent<LetterAnimation>();
        } else if (name == "connect") {
            go.AddComponent<JSUseExample>();
            go.AddComponent<PlayService>();
        } else {
            var capture = go.AddComponent<CaptureControl>();
            capture.inputText = new();
            capture.inputdir = dir;
            capture.behaviourrr = go.AddComponent<PlayMakerFSM>();
            go.AddComponent<AudioSource>().clipLength = name == "split" ? 30 : 2;
            if (name == "split") go.AddComponent<SampleScriptSplit>();
            else go.AddComponent<SampleScript>();
        }
        return go;
    }

    public static void Main(string[] args) {
        var go = Scene(args[0], args.ElementAtOrDefault(1));
        for (int frame = 1; frame <= 1200; frame++) {
            // At 1 s the mouse enters the letter and clicks Connect; at 5 s it leaves, and so does the player.
            if (frame == 60) {
                go.SendMessage("OnMouseEnter");
                GUI.click = new(50, 100, 0);
            } else if (frame == 300) {
                go.SendMessage("OnMouseExit");
                go.SendMessage("PlayerDisconected");
            }
            Player.Frame(1 / 60f);
        }
        var path = CaptureControl.filePath;
        Debug.Log(go.GetComponent<MeshRenderer>() is MeshRenderer letter ? $"turned {go.transform.eulerAngles.y} degrees, {letter.materials[0].color}"
            : path != null ? $"movie {path}: {new FileInfo(path).Length} bytes, vsync {QualitySettings.vSyncCount}" : $"vsync {QualitySettings.vSyncCount}");
    }
}
