/// <summary>
/// Spawns the character and starts scenario 1-4 from the current dialog position.
/// </summary>
[System.Serializable]
public class CH5 : Chapter
{
    public CH5() {}
    public virtual void Start()
    {
        this.AddCharacter();
        MainUI.self.dialog.story = Game.GetScenario("1-4");
        MainUI.self.dialog.Talk();
    }
}
