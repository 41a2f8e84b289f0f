/// <summary>
/// Drives a room whose background cycles through bgImage. The index is static and is restored from
/// the save when loading. Start shows the stored background and begins scenario 1-3, honouring any
/// tag from SetTag. Background cross-fades to the next image and advances the dialog one line.
/// </summary>
[System.Serializable]
public class CH3 : Chapter
{
    public static int bg;
    public UnityEngine.Sprite[] bgImage;
    public UnityEngine.SpriteRenderer scene;
    public CH3() {}
    public static string T = string.Empty;
    /// <summary>
    /// Restores the index before base.Awake, because that call clears Game.load.
    /// </summary>
    public override void Awake()
    {
        if (Game.load == true)
        {
            CH3.bg = Game.sav.roomBG;
        }
        base.Awake();
    }
    public virtual void Start()
    {
        MainUI.self.dialog.story = Game.GetScenario("1-3");
        // bg must be a valid index into bgImage.
        this.scene.sprite = this.bgImage[CH3.bg];
        if (CH3.T != string.Empty)
        {
            MainUI.self.dialog.Talk(CH3.T);
            CH3.T = string.Empty;
        }
        else
        {
            MainUI.self.dialog.Talk();
        }
    }
    public virtual void Background()
    {
        UnityEngine.SpriteRenderer spr;
        ++CH3.bg;
        // Wraps to the first image after the last; with 3 images, index 2 goes to 0.
        if (CH3.bg == this.bgImage.Length)
        {
            CH3.bg = 0;
        }
        // Clones the current renderer and gives the clone the new sprite one sorting order lower.
        // The old renderer, given SpriteFadeOut, stays in front, and scene then refers to the
        // clone.
        spr = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.scene.gameObject).GetComponent<UnityEngine.SpriteRenderer>();
        spr.sprite = this.bgImage[CH3.bg];
        spr.sortingOrder = spr.sortingOrder - 1;
        this.scene.gameObject.AddComponent<SpriteFadeOut>();
        this.scene = spr;
        MainUI.self.dialog.wordID++;
        MainUI.self.dialog.Talk();
    }
    public override void SetTag(string s)
    {
        CH3.T = s;
    }
}
