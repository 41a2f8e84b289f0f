/// <summary>
/// On click, jumps the dialog to tag T and destroys this object's parent, removing the item.
/// </summary>
[System.Serializable]
public class CH5Item : UnityEngine.MonoBehaviour
{
    public string T;
    public CH5Item() {}

    public virtual void OnMouseUpAsButton()
    {
        MainUI.self.dialog.Talk(this.T);
        UnityEngine.Object.Destroy(this.transform.parent.gameObject);
    }
}
