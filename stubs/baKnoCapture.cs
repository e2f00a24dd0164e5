// Stand-in for the capture library: it keeps what it is handed and encodes nothing, so the movie
// that PrepareVideo starts stays empty.
public static class baKnoCapture {
    public static UnityEngine.RenderTexture inputText;
    public static bool recOutput;
    static byte[] movie;
    public static void PrepareVideo(int quality) => movie = new byte[0];
    public static byte[] GetBinary() => movie;
}
