[System.Serializable]
public class CHSP : UnityEngine.MonoBehaviour
{
    public UnityEngine.SpriteRenderer sprite;
    public UnityEngine.Sprite[] image;
    private string[] story;
    private int ID;
    private int imgID;
    private float a;
    private bool t_fade;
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
        if (this.t_fade || t_tFade)
        {
            return;
        }
        s = this.story[this.ID];
        if (s == "-")
        {
            this.StartCoroutine(this.CrossFade());
        }
        else if (s == "E")
        {
            this.StartCoroutine(this.CrossFade());
            UnityEngine.SceneManagement.SceneManager.LoadScene("Staff", UnityEngine.SceneManagement.LoadSceneMode.Additive);
            UnityEngine.Object.Destroy(this);
        }
        else
        {
            int i = 0;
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
        UnityEngine.Color n0;
        float n1;
        UnityEngine.Color n2;
        float n3;
        float mathTemp0;
        UnityEngine.UI.Text[] ss;
        int ssLength;
        int i;
        UnityEngine.UI.Text[] ss9;
        int ss9Length;
        int ss8;
        UnityEngine.Color n4;
        float n5;
        UnityEngine.Color n6;

        this.a = 0.02f;
        this.t_fade = true;
        while (this.t_fade)
        {
            UnityEngine.Color n;

            float a = this.sprite.color.a - this.a;
            n0 = n = this.sprite.color;
            n1 = n.a = a;
            UnityEngine.Color c;
            this.sprite.color = c = n;
            n3 = mathTemp0 = UnityEngine.Mathf.Clamp01(this.sprite.color.a);
            n0 = n2 = this.sprite.color;
            n1 = n2.a = mathTemp0;
            this.sprite.color = c = n2;
            if (this.sprite.color.a == 0)
            {
                this.sprite.sprite = this.image[this.imgID];
                this.imgID++;
                this.a *= -1;
                ss9 = this.GetComponentsInChildren<UnityEngine.UI.Text>();
                for (ss9Length = ss9.Length, ss8 = 0; ss8 < ss9Length; ss8++) ss9[ss8].text = string.Empty;
            }
            this.FadeOutText();
            if (this.sprite.color.a == 1)
            {
                ss = this.GetComponentsInChildren<UnityEngine.UI.Text>();
                for (ssLength = ss.Length, i = 0; i < ssLength; i++)
                {
                    n0 = n4 = ss[i].color;
                    n1 = n4.a = n5 = 0;
                    ss[i].color = n6 = n4;
                }
                this.t_fade = false;
            }
            yield return null;
        }
    }

    public virtual System.Collections.IEnumerator FadeInText(UnityEngine.UI.Text t)
    {
        UnityEngine.Color n0;
        float n1;
        UnityEngine.Color n;
        float a;
        float mathTemp0;
        UnityEngine.Color n2;
        float n3;
        this.a = 0.02f;
        this.t_tFade = true;
        while (this.t_tFade)
        {
            n0 = n = t.color;
            n1 = n.a = a = t.color.a + this.a;
            UnityEngine.Color c;
            t.color = c = n;
            n3 = mathTemp0 = UnityEngine.Mathf.Clamp01(t.color.a);
            n0 = n2 = t.color;
            n1 = n2.a = mathTemp0;
            t.color = c = n2;
            if (t.color.a == 1)
            {
                this.t_tFade = false;
            }
            yield return null;
        }
    }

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
