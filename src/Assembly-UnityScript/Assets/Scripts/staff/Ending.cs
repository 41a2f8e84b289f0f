/// <summary>
/// Waits for this object's animation to stop, then starts the fade to scene 0 and records ending id
/// in the saved mask. It then destroys any SoundSP object and disables itself so this runs once.
/// </summary>
[System.Serializable]
public class Ending : UnityEngine.MonoBehaviour
{
    public int id;
    public Ending() {
        this.id = 1;
    }

    public virtual void Update()
    {
        if (!this.GetComponent<UnityEngine.Animation>().isPlaying)
        {
            this.StartCoroutine(ScreenUI.self.FadeAndLoad(0));
            Game.LoadEnding();
            // Reloads before setting bit id-1 so earlier endings are kept; id 3 sets value 4.
            Game.ending |= 1 << (this.id - 1);
            Game.SaveEnding();
            if (UnityEngine.GameObject.Find("SoundSP") != null)
            {
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("SoundSP"));
            }
            this.enabled = false;
        }
    }
}
