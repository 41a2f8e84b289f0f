[System.Serializable]
public class ItemImage : UnityEngine.MonoBehaviour
{
    public ItemImage() {}

    public virtual void Start()
    {
        int n0;
        UnityEngine.Color color;
        float n1;
        n0 = 2;
        color = ((UnityEngine.SpriteRenderer)((UnityEngine.Component)this).GetComponent<UnityEngine.SpriteRenderer>()).color;
        n1 = n0;
        color.a = n1;
        ((UnityEngine.SpriteRenderer)((UnityEngine.Component)this).GetComponent<UnityEngine.SpriteRenderer>()).color = color;
    }

    public virtual void Update()
    {
        UnityEngine.Color n0;
        UnityEngine.Color n1;
        float n2;
        float n3;
        n0 = n1 = ((UnityEngine.SpriteRenderer)((UnityEngine.Component)this).GetComponent<UnityEngine.SpriteRenderer>()).color;
        n3 = n2 = ((UnityEngine.SpriteRenderer)((UnityEngine.Component)this).GetComponent<UnityEngine.SpriteRenderer>()).color.a - 0.02f;
        n1.a = n2;
        ((UnityEngine.SpriteRenderer)((UnityEngine.Component)this).GetComponent<UnityEngine.SpriteRenderer>()).color = n1;
        if (((UnityEngine.SpriteRenderer)((UnityEngine.Component)this).GetComponent<UnityEngine.SpriteRenderer>()).color.a <= 0)
        {
            UnityEngine.Object.Destroy(((UnityEngine.Component)this).gameObject);
        }
    }
}
