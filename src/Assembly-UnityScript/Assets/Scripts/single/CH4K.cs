/// <summary>
/// Runs the kitchen extra scenario with the character spawned already transformed. Black turns the
/// character evil, stops this object's audio and starts a single coroutine. That coroutine fades
/// the background by 0.008 alpha per frame and advances the dialog when alpha reaches zero. Dead
/// marks the dead end and advances the dialog.
/// </summary>
[System.Serializable]
public class CH4K : Chapter
{
    public UnityEngine.SpriteRenderer bg;
    public UnityEngine.Coroutine t_fade;
    public CH4K() {}
    public virtual void Start()
    {
        // The bool overload sets isTrans, so the transformed layer fades in rather than the normal
        // one.
        this.AddCharacter(true);
        MainUI.self.dialog.story = Game.GetScenario("ExKitchen");
        MainUI.self.dialog.Talk();
    }
    public virtual void Black()
    {
        // The stored coroutine keeps a second Black call from starting another fade.
        if (this.t_fade != null)
        {
            return;
        }
        Game.Chara().Black();
        this.GetComponent<UnityEngine.AudioSource>().Stop();
        this.t_fade = this.StartCoroutine(this.Timer());
    }
    public virtual System.Collections.IEnumerator Timer()
    {
        UnityEngine.Color color;
        float a;
        while (true)
        {
            // Frame-based step, so from alpha 1 the fade takes 125 frames and its duration depends
            // on frame rate.
            a = this.bg.color.a - 0.008f;
            color = this.bg.color;
            color.a = a;
            this.bg.color = color;
            if (this.bg.color.a <= 0)
            {
                MainUI.self.dialog.wordID++;
                MainUI.self.dialog.Talk();
                break;
            }
            yield return null;
        }
    }
    public virtual void Dead()
    {
        // Read by CH6.Branch to choose the 6-Dead line.
        Game.deadEnd = true;
        MainUI.self.dialog.wordID++;
        MainUI.self.dialog.Talk();
    }
}
