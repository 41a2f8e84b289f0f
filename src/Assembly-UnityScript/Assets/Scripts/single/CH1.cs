/// <summary>
/// Starts the dialog for the first chapter map, keeping progress in static fields that outlive
/// scene reloads. The first visit loads scenario 1-1 and raises Game.ch to at least 1. Later visits
/// spawn the character and resume at any tag stored by SetTag. Once Game.ch is past 1, they also
/// switch to 1-end with the transformed sprite. Coll sets a flag that makes later visits show the
/// transformed sprite.
/// </summary>
[System.Serializable]
public class CH1 : Chapter
{
    /// <summary>
    /// False until the first Start, which separates the opening visit from returns.
    /// </summary>
    public static bool first;
    public static bool collapse;
    public CH1() {}
    /// <summary>
    /// Pending dialog tag; empty means continue from the current position.
    /// </summary>
    public static string T = string.Empty;
    public virtual void Start()
    {
        if (CH1.first)
        {
            this.AddCharacter();
            if (Game.ch > 1)
            {
                Game.Chara().SetTransSprite();
                MainUI.self.dialog.story = Game.GetScenario("1-end");
            }
            else
            {
                MainUI.self.dialog.story = Game.GetScenario("1-1");
            }
            // The tag is consumed once so later visits do not jump again.
            if (CH1.T != string.Empty)
            {
                MainUI.self.dialog.Talk(CH1.T);
                CH1.T = string.Empty;
            }
            else
            {
                MainUI.self.dialog.Talk();
            }
        }
        else
        {
            CH1.first = true;
            MainUI.self.dialog.story = Game.GetScenario("1-1");
            MainUI.self.dialog.Talk();
            if (Game.ch < 1)
            {
                Game.ch = 1;
            }
        }
        if (CH1.collapse)
        {
            Game.Chara().SetTransSprite();
        }
    }
    public virtual void Coll()
    {
        CH1.collapse = true;
        MainUI.self.dialog.Talk();
    }
    /// <summary>
    /// Only records the tag, which takes effect on this chapter's next Start.
    /// </summary>
    public override void SetTag(string s)
    {
        CH1.T = s;
    }
}
