[System.Serializable]
public class ExMapEvent : UnityEngine.MonoBehaviour
{
    public MainUI ui;
    public UnityEngine.SpriteRenderer btn;
    public UnityEngine.Sprite sp;
    public ExMapEvent() {}
    public virtual void Awake()
    {
        // Loaded in Awake so the story is set before any Start calls Talk.
        this.ui.dialog.story = Game.GetScenario("ExMap");
    }
    public virtual void Start()
    {
        this.ui.gameObject.SetActive(true);
        this.ui.dialog.wordID = 0;
        // Chapter 4 plays the "Find" label. Any other chapter plays "Room" and swaps btn to sp.
        if (Game.ch == 4)
        {
            this.Find();
        }
        else
        {
            this.Room();
            this.Change();
        }
    }
    public virtual void Change()
    {
        this.btn.sprite = this.sp;
    }
    public virtual void Find()
    {
        this.ui.gameObject.SetActive(true);
        this.ui.dialog.Talk("Find");
    }
    public virtual void Room()
    {
        this.ui.gameObject.SetActive(true);
        this.ui.dialog.Talk("Room");
    }
}
