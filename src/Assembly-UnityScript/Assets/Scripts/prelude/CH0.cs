/// <summary>
/// Runs the prelude. Start loads the zero scenario into a text mesh and restarts game state, and a
/// click plays this object's animation. SetText, PlaySound, Stop and Load are public hooks. They
/// switch the shown line, start the music with a volume ramp, halt the animation, and fade out
/// while moving to the 1Kitchen map with the chapter counter advanced.
/// </summary>
[System.Serializable]
public class CH0 : UnityEngine.MonoBehaviour
{
    public UnityEngine.TextMesh txt;
    private string[] story;
    public CH0() {}

    public virtual void Start()
    {
        this.story = Game.GetScenario("zero");
        // Shows the first scenario line, so the scenario needs at least one entry.
        this.txt.text = this.story[0];
        Game.Restart();
    }

    public virtual void PlaySound()
    {
        UnityEngine.Camera.main.GetComponent<UnityEngine.AudioSource>().Play();
        this.GetComponent<UnityEngine.AudioSource>().Play();
        // Started by name so FadeInSound can stop itself with StopCoroutine(string), which only
        // matches coroutines started by name.
        this.StartCoroutine("FadeInSound");
    }

    public virtual void Stop()
    {
        this.GetComponent<UnityEngine.Animation>().Stop();
    }

    public virtual void OnMouseDown()
    {
        this.GetComponent<UnityEngine.Animation>().Play();
    }

    public virtual void SetText(int i)
    {
        // i indexes the scenario loaded in Start; out-of-range values throw.
        this.txt.text = this.story[i];
    }

    public virtual void Load()
    {
        this.StartCoroutine(this.FadeOutSound());
        // Advances the chapter counter before the map loads, so chapter scripts there see the new
        // value.
        Game.ch++;
        ScreenUI.self.GoToMap("1Kitchen");
    }

    public virtual System.Collections.IEnumerator FadeInSound()
    {
        UnityEngine.AudioSource au;
        au = this.GetComponent<UnityEngine.AudioSource>();
        while (true)
        {
            // Raises volume by 0.5 per second until it reaches 0.6; from 0 this takes about 1.2
            // seconds.
            au.volume = au.volume + 0.5f * UnityEngine.Time.deltaTime;
            if (au.volume >= 0.6f)
            {
                // Ends the ramp; the loop does not resume after the following yield.
                this.StopCoroutine("FadeInSound");
            }
            yield return null;
        }
    }

    public virtual System.Collections.IEnumerator FadeOutSound()
    {
        UnityEngine.AudioSource au;
        au = this.GetComponent<UnityEngine.AudioSource>();
        while (true)
        {
            // Lowers volume by 1 per second with no exit. AudioSource clamps volume at 0, and the
            // loop only ends when its owner is disabled or destroyed.
            au.volume = au.volume - 1 * UnityEngine.Time.deltaTime;
            yield return null;
        }
    }
}
