/// <summary>
/// Base for chapter scene scripts. Awake loads the scenario named by storyName and, when a save is
/// loading, moves the shared dialog to the saved position. Subclasses call AddCharacter to spawn
/// the chara prefab, and the bool overload marks it transformed. The Spawn methods instantiate
/// prefabs, CG groups or image sprites by index. SetTag does nothing here and is overridden to
/// store a dialog tag.
/// </summary>
[System.Serializable]
public class Chapter : UnityEngine.MonoBehaviour
{
    public string storyName;
    public UnityEngine.GameObject chara;
    public UnityEngine.GameObject[] objs;
    public UnityEngine.Sprite[] imgs;
    public UnityEngine.Sprite[] cgSprite;
    internal string[] story;
    public UnityEngine.GameObject cg;
    public UnityEngine.GameObject img;
    public string N;
    internal Character currentChara;
    public Chapter()
    {
        this.storyName = "1-1";
        this.N = "媽";
    }
    public virtual void Awake()
    {
        this.story = Game.GetScenario(this.storyName);
        if (Game.load == true)
        {
            // Resumes one line before the saved ID, never below 0: saved ID 5 gives wordID 4, and
            // ID 0 gives 0.
            MainUI.self.dialog.wordID = UnityEngine.Mathf.Max((Game.sav.ID - 1), 0);
            // Clears the flag so later chapters start normally; CH3 reads it in its own Awake
            // before calling this.
            Game.load = false;
        }
    }
    public virtual void AddCharacter()
    {
        this.currentChara = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.chara).GetComponent<Character>();
    }
    /// <summary>
    /// Sets isTrans after the spawned character's Awake, so Update fades in the transformed layer
    /// instead of the normal one.
    /// </summary>
    public virtual void AddCharacter(bool black)
    {
        this.currentChara = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.chara).GetComponent<Character>();
        this.currentChara.isTrans = true;
    }
    public virtual void SpawnObj(int i)
    {
        UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.objs[i]);
    }
    public virtual void SpawnCG(int i)
    {
        CGGroup group;
        group = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.cg).GetComponent<CGGroup>();
        // Instantiate has already run CGGroup's Awake, so the renderer is hidden when Init assigns
        // the sprite.
        group.Init(this.cgSprite[i]);
    }
    public virtual void SpawnImage(int i)
    {
        UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.img).GetComponentInChildren<UnityEngine.SpriteRenderer>().sprite = this.imgs[i];
    }
    public virtual void SetTag(string s)
    {}
}
