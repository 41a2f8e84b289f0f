/// <summary>
/// Starts the second chapter map and always spawns the character. Once Game.ch exceeds 2 it shows
/// scenario 2-end with the transformed sprite. Otherwise it shows scenario 1-2, resuming at any tag
/// saved by SetTag. A static collapse flag set by Coll makes later visits show the transformed
/// sprite.
/// </summary>
[System.Serializable]
public class CH2 : Chapter
{
    public static bool collapse;
    public CH2() {}
    /// <summary>
    /// Static so a tag set before leaving survives until this map's next Start, which clears it
    /// after use.
    /// </summary>
    public static string T = string.Empty;
    public virtual void Start()
    {
        this.AddCharacter();
        if (Game.ch > 2)
        {
            MainUI.self.dialog.story = Game.GetScenario("2-end");
            Game.Chara().SetTransSprite();
            MainUI.self.dialog.Talk();
        }
        else
        {
            MainUI.self.dialog.story = Game.GetScenario("1-2");
            if (CH2.T != string.Empty)
            {
                MainUI.self.dialog.Talk(CH2.T);
                CH2.T = string.Empty;
            }
            else
            {
                MainUI.self.dialog.Talk();
            }
        }
        if (CH2.collapse)
        {
            Game.Chara().SetTransSprite();
        }
    }
    public virtual void Coll()
    {
        CH2.collapse = true;
        MainUI.self.dialog.Talk();
    }
    public override void SetTag(string s)
    {
        CH2.T = s;
    }
}
