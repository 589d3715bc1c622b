/*
 * Fills a credits screen. Start clones a template row for each AllThanks entry and then for each
 * KickThank name, passing each a OneThank through OneThankPrefab.Init. It then destroys the
 * template, so only the clones stay under ContentParent. The back button returns to the main menu
 * one frame after the press.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OneThank
{
    /// <summary>
    /// Heading of a credit row; every shown entry sets it.
    /// </summary>
    public string Name;
    /// <summary>
    /// Left null by entries that give only a name; KickThank rows get an empty string instead.
    /// </summary>
    public string Description;

}
public class ThanksPeopleMenu : MonoBehaviour
{
    /// <summary>
    /// Template row; every clone is made from it, and it is destroyed once all rows exist.
    /// </summary>
    public GameObject OneThankGob;
    public Transform ContentParent;

    /// <summary>
    /// Rows appear in this array's order, and all of them come before any KickThank name.
    /// </summary>
    public static OneThank[] AllThanks = new OneThank[]
    {
        new OneThank{Name="Mary & Peter Sample",Description="Putting me up while I work on this. 1st ever playtester. Millions of other things"},
        new OneThank{Name="Rose & Tom Placeholder",Description="Putting me up when I visit Dublin" },

         new OneThank{Name="Friendly Neighbour",Description="Pillar of Discord community. Helped with videos (actor), marketing, horrible finding emails task, and more. Discord head mod." },
        new OneThank{Name="Captain Teacup",Description="Pillar of Discord community. Helped with videos, marketing, acceptance testing, and more. Discord head admin"},
 new OneThank{Name="Quietstorm",Description="Pillar of Discord community. Tournament runner, Multiple Lazer-Champion. Helped with many things. Pushed the envolope of skill and strategy in the game."},
        new OneThank{Name="Bookmole",Description="One of the 1st ever on the Discord. Helped with videos and other stuff." },

        new OneThank{Name="Fox_Bluey",Description="Mememaster, wunderkind, and Acceptance tester" },
        new OneThank{Name="Sam_Tester",Description="Acceptance tester, Iconographer" },
        new OneThank{Name="XYZ",Description="Pillar of Discord community, Discord super-welcomer A#1" },
 new OneThank{Name="Wyvernix",Description="Pillar of Discord community, Mod, Pushed the envolope of skill and strategy in the game. (again)"},
        new OneThank{Name="Our Discord Community",Description="This game would be nothing without a community and players. Ye guys are great!" },
        new OneThank{Name="Games CO-OP",Description="Regular feedback from that community made the game what it is. Guided most of development." },
        new OneThank{Name="Events...",Description="Thankyou for very kindly letting us demo for free. Giving this 0 budget indie game some much needed exposure" },
        new OneThank{Name="8-bit conference"},
new OneThank{Name="Comicon Ireland"},
new OneThank{Name="Wexworlds"},
new OneThank{Name="Celtic throwdown"},
new OneThank{Name="Galway Gamerfest"},        new OneThank{Name="All our KickStarter Backers",Description="Ye made this happen!!" },
    };
    /// <summary>
    /// Plain names with no descriptions, listed after all AllThanks rows.
    /// </summary>
    static string[] KickThank = {"Backer 1",
 "Backer 2",
 "Backer 3",
 "Backer 4",
 "Backer 5",
 "friendlyneighbour.exe",
 "Sam Tester",
 "Backer 8",
 "Backer 9",
 "Backer 10",
 "Backer 11",
 "Backer 12",
 "Backer 13",
 "Backer 14",
 "Backer 15",
"Backer 16",
 "Backer 17",
 "Backer 18",
 "Backer 19",
 "Backer 20",
 "Backer 21",
 "Backer 22",
 "Backer 23",
 "Backer 24",
 "Backer 25",
"Backer 26",
 "Backer 27",
"Backer 28",
"Backer 29",
"Backer 30",
"Backer 31",
"Backer 32",
 "Backer 33",
 "Backer 34",
 "Backer 35",
 "Backer 36",
 "Backer 37",
 "Backer 38",
 "Backer 39",
 "Backer 40",
 "Backer 41",
 "Backer 42",
 "Backer 43",
 "Backer 44",
 "Backer 45",
 "Backer 46",
 "Backer 47",
 "Backer 48",
 "Backer 49",
 "Backer 50",
 "Backer 51",  };
    void Start()
    {
        foreach (var item in AllThanks)
        {
            // The template must carry a OneThankPrefab, since Init is called on the lookup result
            // without a null check.
            Instantiate(OneThankGob, ContentParent).GetComponent<OneThankPrefab>().Init(item);
        }
        foreach (var item in KickThank)
        {
            // Wraps the bare name so both lists go through the same Init path.
            OneThank newthank= new OneThank { Name = item, Description = "" };

            Instantiate(OneThankGob, ContentParent).GetComponent<OneThankPrefab>().Init(newthank);
        }

        // Destroyed only after both loops, because each Instantiate call copies from it.
        Destroy(OneThankGob);
    }
    public void BackButtonPressed()
    {
        StartCoroutine(BackInOneFrame());
    }
    /// <summary>
    /// Same one-frame delay as in ThanksMenu before going back to the main menu.
    /// </summary>
    public IEnumerator BackInOneFrame()
    {
        yield return null;
        MenuDelegates.GotoMainMenu();
    }
}
