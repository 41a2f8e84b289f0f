[System.Serializable]
public class Character : UnityEngine.MonoBehaviour
{
    public UnityEngine.Sprite trans;
    public UnityEngine.Sprite black;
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
		int i0;
        UnityEngine.Color color;
        float a;
		i0 = 0;
        color = this.image.color;
        a = i0;
        color.a = a;
        UnityEngine.Color c;
        this.image.color = c = color;
        this.Bright(false);
    }

    public virtual void Update()
    {
        float side;
        float a;
        UnityEngine.Color color;
        float a1;
        UnityEngine.Color color1;
        UnityEngine.Color color2;
        float a2;
        float a3;

        side = this.speed * UnityEngine.Time.deltaTime;
        a = UnityEngine.Mathf.Clamp01(this.image.color.a + (this.isTrans == false ? side : -side));
        color = this.image.color;
        color.a = a1 = a;
        UnityEngine.Color c;
        this.image.color = c = color;
        if (this.transImage)
        {
            a = UnityEngine.Mathf.Clamp01(this.transImage.color.a + ((this.isTrans && !this.beBlack) != false ? side : -side));
            color1 = this.transImage.color;
            color1.a = a2 = a;
            this.transImage.color = c = color1;
        }

        if (this.evilImage)
        {
            a = UnityEngine.Mathf.Clamp01(this.evilImage.color.a + (this.beBlack == false ? -side : (side * 1.5f)));
            color2 = this.evilImage.color;
            color2.a = a3 = a;
            this.evilImage.color = c = color2;
        }
    }

    public virtual void Bright(bool b)
    {
        float color;
        color = (float)(b == false ? 0.4f : 1);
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
        int i0;
        UnityEngine.Color color;
        float a;
        int i1;
        UnityEngine.Color color1;
        float a1;
        this.isTrans = true;
        i0 = 0;
        color = this.image.color;
        a = i0;
        color.a = a;
        UnityEngine.Color c;
        this.image.color = c = color;
        i1 = 1;
        color1 = this.transImage.color;
        a1 = i1;
        color1.a = a1;
        this.transImage.color = c = color1;
    }
    public virtual void Black()
    {
        this.beBlack = true;
    }
    public virtual System.Collections.IEnumerator Die()
    {
        this.gameObject.tag = "Untagged";
        this.speed *= -1;
        yield return new UnityEngine.WaitForSeconds(2.5f);
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
