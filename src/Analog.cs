/*
 * Runs an analog scheme: d-pad input behaves as the Pokemon scheme through a wrapped instance,
 * stick input turns and moves together, and the small axis only turns.
 */
using UnityEngine;

public class Analog : ControlScheme
{
    Pokemon pokemon;

    public Analog(Player playa) : base(playa)
    {
        // The wrapped Pokemon gets this same player, so both act on one mover.
        pokemon = new Pokemon(playa);
    }

    public override void AxisOne(Direction dir)
    {
        // Same as Pokemon
        pokemon.AxisOne(dir);
    }

    public override void AxisOneStick(Direction dir)
    {
        if (playa._Move.Moving == true)
        {
            return;
        }

        TurnAndMove(dir);
    }

    public override void SmallAxis(Direction dir)
    {
        if (playa._Move.Moving == true)
        {
            return;            
        }

        playa._Move.ActualTurn(dir, true, false);
        
    }

    public override void ActionPressed()
    {
        playa._Build.Action();
    }
}
