/// <summary>
/// Same behaviour as the kitchen variant, but starts the ExLiving scenario.
/// </summary>
[System.Serializable]
public class CH4L : CH4K
{
    public CH4L() {}
    public override void Start()
    {
        this.AddCharacter(true);
        MainUI.self.dialog.story = Game.GetScenario("ExLiving");
        MainUI.self.dialog.Talk();
    }
}
