/// <summary>
/// When blocks are set to go on death, explodes every block in the solids grid that belongs to the
/// team that died.
/// </summary>
public static class SplodeAllTeamsStuff
{
    public static void TeamDied(Team team)
    {
        if(!Refs.Ref.GameOptions.BlocksGoOnDeath)
        {
            return;
        }

        foreach (Block block in Refs.Ref._SolidsGrid.GetAll())
        {
            if (block.TeamNum == team.TeamNum)
            {
                block.ActualSplode();
            }
        }
    }
}
