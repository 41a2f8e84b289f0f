/// <summary>
/// Map button that loads scene id when open. Otherwise it shows the Find dialog in chapter 4 and
/// the Room dialog in other chapters.
/// </summary>
[System.Serializable]
public class ExMapButton : UnityEngine.MonoBehaviour
{
    public ExMapEvent evt;
    public bool open;
    public int id;
    public ExMapButton() {}
    public virtual void Start()
    {
        if (Game.ch == 5)
        {
            // In chapter 5 this overrides the inspector value, leaving only button 9 open.
            this.open = this.id == 9;
        }
    }
    public virtual void OnMouseUpAsButton()
    {
        if (this.open)
        {
            this.StartCoroutine(ScreenUI.self.FadeAndLoad(this.id));
        }
        else if (Game.ch == 4)
        {
            this.evt.Find();
        }
        else
        {
            this.evt.Room();
        }
    }
}
