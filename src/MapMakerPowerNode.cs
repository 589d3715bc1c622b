/// <summary>
/// A power node in the map editor; the node itself (PowerNode and its Block) is what gets saved.
/// </summary>
public class MapMakerPowerNode : MapMakerElement
{
    public PowerNode Node;

    protected override void Start()
    {
        Node.SetVisuals();
        base.Start();
    }

    public void Deserialise(MapFuelNode data)
    {
        Root.position = data.GetPosition().ToVec3(0);
        Node.Power = data.P;
        Node.blok.HPType = data.P;
    }

    public override void PopulateInfoBox()
    {
        OpenInfoBoxAndSetName();
        MapMakerElementInfoBox.Instance.AddEnumChanger("Power", (int)Node.Power, p =>
        {
            Node.Power = (DamageType)p;
            Node.blok.HPType = Node.Power;
            Node.SetVisuals();
        }, Tools.EnumToStringArray(typeof(DamageType)));
    }
}
