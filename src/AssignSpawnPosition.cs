/*
 * Places players in rows of up to nine. Each row is offset from the start coordinate along forward
 * by its row index, and within a row each player takes a y offset from a fixed table centred on
 * the start y. SetLocalPositions runs this separately for each side and copies the results back
 * onto PlayerInfo entries by player number.
 */
using System.Collections.Generic;

public static class AssignSpawnPosition
{

    /// <summary>
    /// Row p is the layout for p+1 players: the value in column i is the seat placed there, and
    /// that seat's y offset is i-4. For 3 players, row 2 gives seat 1 offset 0, seat 2 offset -2
    /// and seat 3 offset +2.
    /// </summary>
    static int[,] positions = new int[9, 9] { { 0, 0, 0, 0, 1, 0, 0, 0, 0 }, { 0, 0, 1, 0, 0, 0, 2, 0, 0 }, { 0, 0, 2, 0, 1, 0, 3, 0, 0 }, { 0, 3, 0, 1, 0, 2, 0, 4, 0 }, { 0, 4, 2, 0, 1, 0, 3, 5, 0 }, { 0, 5, 3, 1, 0, 2, 4, 6, 0 }, { 0, 6, 4, 2, 1, 3, 5, 7, 0 }, { 7, 5, 3, 1, 0, 2, 4, 6, 8 }, { 8, 6, 4, 2, 1, 3, 5, 7, 9 }, };


    public static void Assign(List<PlayerMatchData> playas, Coord startpos, Coord forward)
    {
        int numberofarranged = 0;
        int row = 0;
        // Each full group of nine uses layout 8 and advances one row. With 11 players, one row of
        // nine is filled, then the last two use layout 1 at offsets -2 and +2 one forward step
        // further.
        while (playas.Count - numberofarranged > 8)
        {
            SeatPlayers(numberofarranged, playas, 8, startpos, forward, row);
            numberofarranged += 9;
            row++;
        }

        // If nothing remains, pattern is -1, but SeatPlayers' loop starts at the list end and
        // never reads the table.
        int pattern = playas.Count - numberofarranged - 1;
        SeatPlayers(numberofarranged, playas, pattern, startpos, forward, row);
    }

    static void SeatPlayers(int iterator, List<PlayerMatchData> playas, int pattern, Coord startpos, Coord forward, int row)
    {
        int playanum = 1;
        for (int j = iterator; j < playas.Count; j++)
        {

            Coord newposition = startpos;
            newposition += forward * row;
            int yposifnotflipped = GetMyYPositionInRow(pattern, playanum);

            newposition.y += yposifnotflipped;
            playas[j].SpawnPos = newposition;
            playanum++;

            // Stops after nine seats so the next group begins its own row.
            if (playanum > 9) { break; }
        }
    }

    static int GetMyYPositionInRow(int arrayindex, int numtolookfor)
    {
        for (int i = 0; i < 9; i++)
        {
            if (positions[arrayindex, i] == numtolookfor)
            {
                return i - 4;
            }
        }
        return 0;
    }

    public static void SetLocalPositions(ref List<PlayerInfo> pinfos)
    {

        List<PlayerMatchData> pleft = new List<PlayerMatchData>();
        List<PlayerMatchData> pright = new List<PlayerMatchData>();
        foreach (PlayerInfo pi in pinfos)
        {
            if (pi.LeftOrRight == LeftRight.Left)
            {
                pleft.Add(new PlayerMatchData { Num = pi.PlayerNum });
            }
            else
            {
                pright.Add(new PlayerMatchData { Num = pi.PlayerNum });
            }
        }

        //going against convention in this instance for whatever reason. make sure all y are the same
        AssignSpawnPosition.Assign(pleft, new Coord(2, 5), new Coord(1, 0));
        // Left players start at x 2 and move up in x per row; right players start at x 14 and move
        // down.
        AssignSpawnPosition.Assign(pright, new Coord(14, 5), new Coord(-1, 0));


        foreach (PlayerMatchData pmd in pleft)
        {

            foreach (PlayerInfo playa in pinfos)
            {
                if (playa.PlayerNum == pmd.Num) { playa.SpawnPos = pmd.SpawnPos; }
            }
        }

        foreach (PlayerMatchData pmd in pright)
        {

            foreach (PlayerInfo playa in pinfos)
            {
                if (playa.PlayerNum == pmd.Num) { playa.SpawnPos = pmd.SpawnPos; }
            }
        }
    }
}
