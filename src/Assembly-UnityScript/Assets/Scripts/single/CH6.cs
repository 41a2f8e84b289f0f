/// <summary>
/// Runs the DogHouse scenario and exposes hooks. Branch jumps to 6-Dead or 6-2 depending on
/// Game.deadEnd. Fade plays the map animation, and Play starts a sound kept across scene loads;
/// both also advance the dialog one line.
/// </summary>
[System.Serializable]
public class CH6 : Chapter
{
    public UnityEngine.SpriteRenderer map;
    public UnityEngine.GameObject sound;
    public CH6() {}
    public virtual void Start()
    {
        MainUI.self.dialog.story = Game.GetScenario("DogHouse");
        MainUI.self.dialog.Talk();
    }
    public virtual void Branch()
    {
        MainUI.self.dialog.Talk((Game.deadEnd == true ? "6-Dead" : "6-2"));
    }
    public virtual void Fade()
    {
        MainUI.self.dialog.wordID++;
        this.map.GetComponent<UnityEngine.Animation>().Play();
        MainUI.self.dialog.Talk();
    }
    public virtual void Play()
    {
        // Keeps the sound object through later scene loads so its audio continues.
        UnityEngine.Object.DontDestroyOnLoad(this.sound);
        this.sound.GetComponent<UnityEngine.AudioSource>().Play();
        MainUI.self.dialog.wordID++;
        MainUI.self.dialog.Talk();
    }
}
