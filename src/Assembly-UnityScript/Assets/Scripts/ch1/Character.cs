/// <summary>
/// Holds up to three stacked sprite layers for one character: normal, transformed and evil. Each
/// frame, Update fades their alpha in or out according to the isTrans and beBlack flags. Awake
/// hides the normal layer and dims it, so Update fades it in from zero. SetTransSprite switches at
/// once to the transformed layer, and Black starts the evil fade. Bright dims or lightens whichever
/// layer is active. Die negates speed so every fade direction reverses before the object is
/// destroyed.
/// </summary>
[System.Serializable]
public class Character : UnityEngine.MonoBehaviour
{
    public UnityEngine.Sprite trans;
    public UnityEngine.Sprite black;
	/// <summary>
	/// Alpha change per second; at 1.1 a full fade takes about 0.91 seconds. Die negates it.
	/// </summary>
	private float speed;
    public UnityEngine.SpriteRenderer image;
    public UnityEngine.SpriteRenderer transImage;
    public UnityEngine.SpriteRenderer evilImage;
    internal bool isTrans;
    internal bool beBlack;
    public Character()
    {
        this.speed = 1.1f;
    }

	public virtual void Awake()
    {
        UnityEngine.Color color;
        color = this.image.color;
        color.a = 0;
        this.image.color = color;
        this.Bright(false);
    }

    public virtual void Update()
    {
        float side;
        float a;
        UnityEngine.Color color;
        UnityEngine.Color color1;
        UnityEngine.Color color2;

        side = this.speed * UnityEngine.Time.deltaTime;
        // The normal layer fades in while not transformed and out once transformed, and Clamp01
        // keeps alpha within 0 to 1. Example: alpha 0.5 with deltaTime 0.1 gives 0.5 + 0.11 =
        // 0.61.
        a = UnityEngine.Mathf.Clamp01(this.image.color.a + (this.isTrans == false ? side : -side));
        color = this.image.color;
        color.a = a;
        this.image.color = color;
        // transImage and evilImage are optional; Unity's bool conversion skips them when
        // unassigned or destroyed.
        if (this.transImage)
        {
            // The transformed layer shows only while transformed and not black, so Black fades it
            // out.
            a = UnityEngine.Mathf.Clamp01(this.transImage.color.a + (this.isTrans && !this.beBlack ? side : -side));
            color1 = this.transImage.color;
            color1.a = a;
            this.transImage.color = color1;
        }

        if (this.evilImage)
        {
            // The evil layer fades in 1.5 times faster than the step: at speed 1.1 it goes from 0
            // to 1 in about 0.6 seconds.
            a = UnityEngine.Mathf.Clamp01(this.evilImage.color.a + (this.beBlack == false ? -side : (side * 1.5f)));
            color2 = this.evilImage.color;
            color2.a = a;
            this.evilImage.color = color2;
        }
    }

    /// <summary>
    /// True sets RGB to full white and false to 0.4 grey, keeping alpha so the fades are
    /// undisturbed. Only one layer is tinted, chosen by beBlack first, then isTrans.
    /// </summary>
    public virtual void Bright(bool b)
    {
        float color;
        color = b == false ? 0.4f : 1;
        if (this.beBlack)
        {
            this.evilImage.color = new UnityEngine.Color(color, color, color, this.evilImage.color.a);
        }
        else if (this.isTrans)
        {
            this.transImage.color = new UnityEngine.Color(color, color, color, this.transImage.color.a);
        }
        else
        {
            this.image.color = new UnityEngine.Color(color, color, color, this.image.color.a);
        }
    }
    public virtual void SetTransSprite()
    {
        UnityEngine.Color color;
        UnityEngine.Color color1;
        // Sets isTrans and snaps both alphas so the switch shows immediately instead of
        // cross-fading; transImage must be assigned here.
        this.isTrans = true;
        color = this.image.color;
        color.a = 0;
        this.image.color = color;
        color1 = this.transImage.color;
        color1.a = 1;
        this.transImage.color = color1;
    }
    public virtual void Black()
    {
        this.beBlack = true;
    }
    public virtual System.Collections.IEnumerator Die()
    {
        // Clears the tag at once so tag lookups stop matching this character during the 2.5 second
        // wait.
        this.gameObject.tag = "Untagged";
        // Negating speed reverses every fade in Update, so visible layers fade out; at 1.1 per
        // second they reach zero well within the wait.
        this.speed *= -1;
        yield return new UnityEngine.WaitForSeconds(2.5f);
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
