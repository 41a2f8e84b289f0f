/// <summary>
/// Shows a sprite at full strength for a while, then fades it out frame by frame and destroys its
/// object.
/// </summary>
[System.Serializable]
public class ItemImage : UnityEngine.MonoBehaviour
{
    public ItemImage() {}

    public virtual void Start()
    {
        UnityEngine.Color color;
        color = this.GetComponent<UnityEngine.SpriteRenderer>().color;
        // Alpha 2 keeps the sprite fully opaque for about the first 50 frames, because values
        // above 1 render as opaque. It then fades over about 50 more frames.
        color.a = 2;
        this.GetComponent<UnityEngine.SpriteRenderer>().color = color;
    }

    public virtual void Update()
    {
        UnityEngine.Color color;
        color = this.GetComponent<UnityEngine.SpriteRenderer>().color;
        // Steps 0.02 per frame, so going from 2 to 0 takes about 100 frames and depends on frame
        // rate.
        color.a = this.GetComponent<UnityEngine.SpriteRenderer>().color.a - 0.02f;
        this.GetComponent<UnityEngine.SpriteRenderer>().color = color;
        if (this.GetComponent<UnityEngine.SpriteRenderer>().color.a <= 0)
        {
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
