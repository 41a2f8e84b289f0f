/// <summary>
/// Plays the SP epilogue as slides. Each mouse click shows the next SP line in the first empty
/// child text and fades it in. A "-" line cross-fades the sprite to the next image and clears all
/// texts. An "E" line starts the same cross-fade, loads the Staff scene additively and removes this
/// component. The t_fade and t_tFade flags block input while a fade runs.
/// </summary>
[System.Serializable]
public class CHSP : UnityEngine.MonoBehaviour
{
    public UnityEngine.SpriteRenderer sprite;
    public UnityEngine.Sprite[] image;
    private string[] story;
    private int ID;
    private int imgID;
    /// <summary>
    /// Per-frame alpha step shared by CrossFade, FadeInText and FadeOutText; CrossFade negates it
    /// at the midpoint.
    /// </summary>
    private float a;
    /// <summary>
    /// True while CrossFade runs.
    /// </summary>
    private bool t_fade;
    /// <summary>
    /// True while a text is fading in.
    /// </summary>
    private bool t_tFade;
    public CHSP() {
        this.a = 1;
    }

    public virtual void Awake()
    {
        this.story = Game.GetScenario("SP");
    }

    public virtual void Start()
    {
        // Records Over as 1 in PlayerPrefs as soon as this scene starts.
        UnityEngine.PlayerPrefs.SetInt("Over", 1);
    }

    public virtual void Update()
    {
        if (UnityEngine.Input.GetMouseButtonDown(0))
        {
            this.Next();
        }
    }

    public virtual void Next()
    {
        string s;
        UnityEngine.UI.Text[] ss;
        // Clicks during any fade are dropped and the line index does not move.
        if (this.t_fade || t_tFade)
        {
            return;
        }
        // ID must stay within the scenario; the E entry ends input by removing this component.
        s = this.story[this.ID];
        if (s == "-")
        {
            this.StartCoroutine(this.CrossFade());
        }
        else if (s == "E")
        {
            this.StartCoroutine(this.CrossFade());
            // Additive loading keeps the current scene alongside Staff.
            UnityEngine.SceneManagement.SceneManager.LoadScene("Staff", UnityEngine.SceneManagement.LoadSceneMode.Additive);
            UnityEngine.Object.Destroy(this);
        }
        else
        {
            int i = 0;
            // Fills the first child text that is empty, so lines stack until a "-" clears them. If
            // none is empty the line is skipped, but ID still advances.
            ss = this.GetComponentsInChildren<UnityEngine.UI.Text>();
            for (int l = ss.Length; i < l; i++)
                if (ss[i].text == string.Empty)
                {
                    ss[i].text = s;
                    this.StartCoroutine(this.FadeInText(ss[i]));
                    break;
                }
        }
        this.ID++;
    }

    public virtual System.Collections.IEnumerator CrossFade()
    {
        UnityEngine.UI.Text[] ss;

        // With a step of 0.02 per frame, the sprite takes 50 frames to fade out and 50 to fade
        // back in.
        this.a = 0.02f;
        this.t_fade = true;
        while (this.t_fade)
        {
            UnityEngine.Color n;

            float a = this.sprite.color.a - this.a;
            n = this.sprite.color;
            n.a = a;
            this.sprite.color = n;
            n = this.sprite.color;
            // Clamping makes the exact comparisons with 0 and 1 below reachable.
            n.a = UnityEngine.Mathf.Clamp01(this.sprite.color.a);
            this.sprite.color = n;
            if (this.sprite.color.a == 0)
            {
                // At full transparency it swaps in the next image and reverses the step so the
                // sprite fades back in; imgID must stay within image.
                this.sprite.sprite = this.image[this.imgID];
                this.imgID++;
                this.a *= -1;
                ss = this.GetComponentsInChildren<UnityEngine.UI.Text>();
                for (int i = 0; i < ss.Length; i++) ss[i].text = string.Empty;
            }
            // Fades the texts by the same step as the sprite each frame.
            this.FadeOutText();
            if (this.sprite.color.a == 1)
            {
                // At full opacity it sets every text alpha to 0 so the next FadeInText starts
                // invisible, then ends the loop.
                ss = this.GetComponentsInChildren<UnityEngine.UI.Text>();
                for (int i = 0; i < ss.Length; i++)
                {
                    n = ss[i].color;
                    n.a = 0;
                    ss[i].color = n;
                }
                this.t_fade = false;
            }
            yield return null;
        }
    }

    public virtual System.Collections.IEnumerator FadeInText(UnityEngine.UI.Text t)
    {
        UnityEngine.Color n;
        // Resets the shared step to positive, since CrossFade leaves it negative.
        this.a = 0.02f;
        this.t_tFade = true;
        while (this.t_tFade)
        {
            n = t.color;
            n.a = t.color.a + this.a;
            t.color = n;
            n = t.color;
            n.a = UnityEngine.Mathf.Clamp01(t.color.a);
            t.color = n;
            // Clamped alpha reaches exactly 1, ending the fade after about 50 frames from 0.
            if (t.color.a == 1)
            {
                this.t_tFade = false;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Lowers each child text's alpha by a, clamped to 0 to 1; a negative a raises it instead.
    /// </summary>
    public virtual void FadeOutText()
    {
        UnityEngine.UI.Text[] ss;
        UnityEngine.Color n;

        ss = this.GetComponentsInChildren<UnityEngine.UI.Text>();
        for (System.Int32 i = 0, ssLength = ss.Length; i < ssLength; i++)
        {
            float a = ss[i].color.a - this.a;
            n = ss[i].color;
            n.a = a;
            ss[i].color = n;
            n = ss[i].color;
            n.a = UnityEngine.Mathf.Clamp01(ss[i].color.a);
            ss[i].color = n;
        }
    }
}
