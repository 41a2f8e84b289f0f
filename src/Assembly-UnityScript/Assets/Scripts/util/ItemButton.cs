/// <summary>
/// On click, jumps the dialog to tag T, spawns the image prefab showing sp, and destroys this
/// object's parent.
/// </summary>
[System.Serializable]
public class ItemButton : UnityEngine.MonoBehaviour
{
    public string T;
    public UnityEngine.Sprite sp;
    public UnityEngine.GameObject image;
    public ItemButton() {}

    public virtual void OnMouseUpAsButton()
    {
        MainUI.self.dialog.Talk(this.T);
        // The image prefab needs a SpriteRenderer on its root object.
        UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.image).GetComponent<UnityEngine.SpriteRenderer>().sprite = this.sp;
        UnityEngine.Object.Destroy(this.transform.parent.gameObject);
    }
}
