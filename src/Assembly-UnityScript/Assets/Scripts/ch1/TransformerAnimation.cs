/// <summary>
/// Plays the Transformer animation on click, resuming from the time saved by Stop. On End it spawns
/// CG 0 through the chapter manager and removes itself.
/// </summary>
[System.Serializable]
public class TransformerAnimation : UnityEngine.MonoBehaviour
{
    private float t;
    private UnityEngine.Animation anim;
    public TransformerAnimation() {}

    public virtual void Awake()
    {
        this.anim = this.GetComponent<UnityEngine.Animation>();
    }

    public virtual void OnMouseDown()
    {
        // Clicks during playback are ignored so the animation is not restarted.
        if (this.anim.isPlaying)
        {
            return;
        }
        this.anim["Transformer"].time = this.t;
        this.anim.Play();
    }

    public virtual void Stop()
    {
        // Stores the current time so the next click resumes instead of starting over.
        this.t = this.anim["Transformer"].time;
        this.anim.Stop();
    }

    public virtual void End()
    {
        Game.Manager().SpawnCG(0);
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
