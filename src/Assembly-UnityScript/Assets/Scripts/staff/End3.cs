[System.Serializable]
public class End3 : UnityEngine.MonoBehaviour
{
    public float a;
    public float a2;
    private UnityEngine.TextMesh[] t;
    public End3() {}
    public virtual void Start()
    {
        this.t = this.GetComponentsInChildren<UnityEngine.TextMesh>();
        int t0;
        UnityEngine.TextMesh i;
        UnityEngine.TextMesh[] t1;
        int t2;
        for (t0 = 0, t1 = this.t, t2 = t1.Length; t0 < t2; t0++)
        {
            i = ((UnityEngine.TextMesh)t1[t0]);
            i.GetComponent<UnityEngine.Renderer>().sortingLayerName = "UI";
            i.GetComponent<UnityEngine.Renderer>().sortingOrder = 5;
        }
    }

    public virtual void Update()
    {
        UnityEngine.Color n1;
        float a;
        UnityEngine.Color n2;
        a = this.a;
        n2 = n1 = this.t[0].color;
        n2.a = a;
        this.t[0].color = n2;
        a = this.a2;
        n2 = n1 = this.t[1].color;
        n2.a = a;
        this.t[1].color = n2;
    }
}
