using UnityEngine;

public class SetFloorGridColor : MonoBehaviour
{
    public MeshRenderer Ren;

    // Start is called before the first frame update
    void Start()
    {
        // Accessing .material creates a copy of the material for this renderer, so other users of
        // the shared material keep their colour.
        Ren.material.color = Refs.Ref._playerColours.Grid;
    }

}
