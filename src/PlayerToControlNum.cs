/// <summary>
/// Links a player number to a control number, with a gamepad index that the constructor leaves
/// null.
/// </summary>
public class PlayerToControlNum
{
    public int PlayerNum;
    public int ControlNum;
    public int? GamePadNum;

    public PlayerToControlNum(int playa, int cntrl)
    {
        this.PlayerNum = playa;
        this.ControlNum = cntrl;
    }
}
