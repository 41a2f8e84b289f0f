/// <summary>
/// Shows a CG sprite that starts fully transparent. Once the sprite is fully visible, a click plays
/// its fade animation backwards. It then waits, advances the shared dialog one line, marks the
/// current character as transformed and destroys itself.
/// </summary>
[System.Serializable]
public class CGGroup : UnityEngine.MonoBehaviour
{
    private bool die;
    private UnityEngine.SpriteRenderer render;
    public CGGroup() {}

    public virtual void Awake()
    {
        this.render = this.GetComponent<UnityEngine.SpriteRenderer>();
        UnityEngine.Color color;
        color = this.render.color;
        color.a = 0;
        this.render.color = color;
    }

    public virtual void Init(UnityEngine.Sprite sp)
    {
        this.render.sprite = sp;
    }

    public virtual void OnMouseDown()
    {
        UnityEngine.Animation anim;
        // Ignores clicks while dismissal is already under way, and before the fade-in has brought
        // alpha to exactly 1.
        if (this.die || this.render.color.a != 1f)
        {
            return;
        }
        anim = this.GetComponent<UnityEngine.Animation>();
        // Speed -1 with normalizedTime 1 plays CGFadeIn from its end back to its start, so the
        // sprite fades out.
        anim["CGFadeIn"].speed = -1;
        anim["CGFadeIn"].normalizedTime = 1f;
        anim.Play();
        this.die = true;
        this.StartCoroutine(this.Die());
    }

    public virtual System.Collections.IEnumerator Die()
    {
        // Waits 1.9 seconds so the reversed fade runs before the dialog moves on.
        yield return new UnityEngine.WaitForSeconds(1.9f);
        MainUI.self.dialog.wordID++;
        MainUI.self.dialog.Talk();
        Game.Chara().isTrans = true;
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
