/// <summary>
/// Forwards a click on this object's collider to object b as a DebugMode message.
/// </summary>
[System.Serializable]
public class Debugmode : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject b;
    public Debugmode() {}

    public virtual void OnMouseDown()
    {
        this.b.SendMessage("DebugMode");
    }
}
