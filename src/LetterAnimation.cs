[System.Serializable]
public partial class LetterAnimation : UnityEngine.MonoBehaviour {
    private UnityEngine.Color origcolor;
    private UnityEngine.MeshRenderer myMR;
    private bool illum;
    public virtual void Start() {
        this.myMR = this.GetComponent<UnityEngine.MeshRenderer>();
        // Kept as the colour to fade back to after the mouse leaves.
        this.origcolor = this.myMR.materials[0].color;
    }

    public virtual void Update() {
        // Each frame covers deltaTime*5 of the remaining gap, about 8% at 60 fps. The else branch
        // stops only once the colour exactly equals the original.
        if (this.illum) this.myMR.materials[0].color = UnityEngine.Color.Lerp(this.myMR.materials[0].color, UnityEngine.Color.white, UnityEngine.Time.deltaTime * 5);
        else if (this.myMR.materials[0].color != this.origcolor) this.myMR.materials[0].color = UnityEngine.Color.Lerp(this.myMR.materials[0].color, this.origcolor, UnityEngine.Time.deltaTime * 5);
    }

    public virtual void OnMouseEnter() {
        this.illum = true;
        // Each entry starts a new coroutine, so fast re-entries overlap and add up their rotation.
        this.StartCoroutine(this.Animate());
    }

    public virtual void OnMouseExit() {
        this.illum = false;
    }

    public virtual System.Collections.IEnumerator Animate() {
        // 180 frames at 2° each make one full turn around world up, counted in frames rather than
        // in time.
        for (int i = 0; i < 180; ++i) {
            this.transform.Rotate(UnityEngine.Vector3.up * 2, UnityEngine.Space.World);
            yield return null;
        }
    }
}
