/// <summary>
/// Puts every child text mesh on the UI sorting layer at order 5. Each frame it sets the first two
/// texts' alpha from the public a and a2 fields.
/// </summary>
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
        foreach (UnityEngine.TextMesh i in this.t)
        {
            i.GetComponent<UnityEngine.Renderer>().sortingLayerName = "UI";
            i.GetComponent<UnityEngine.Renderer>().sortingOrder = 5;
        }
    }

    public virtual void Update()
    {
        UnityEngine.Color color;
        // Needs at least two child TextMesh components; with fewer this throws every frame.
        color = this.t[0].color;
        color.a = this.a;
        this.t[0].color = color;
        color = this.t[1].color;
        color.a = this.a2;
        this.t[1].color = color;
    }
}
