/*
 * Holds preset bot personalities as static fields and maps the AIPersonas enum to them. Any field
 * a preset does not set keeps the default given in AIPersonality. GetPersonality returns the same
 * shared instance on every call for a known persona, so a change made through one result, such as
 * AIController writing Speed, is seen by every later lookup of that persona.
 */
using UnityEngine;

public static class AIPersonalities 
{
    /// <summary>
    /// The tutorial bot moves at the same .27 Speed that AIController's scripted methods force.
    /// </summary>
    public static AIPersonality TutorialBot = new AIPersonality
    {
     Name = "LazerTron 9000",
     Speed = .27f, //way too slow
     NormalLazerWhenIncomeAboveThis = 2,  
     NormalLazerWhenBankWillBeAboveThis = 9,

    };

      /// <summary>
      /// Only the name and speed are set; colour and all the economic thresholds stay at the class
      /// defaults.
      /// </summary>
      public static AIPersonality NormalBot = new AIPersonality
    {
     Name = "Lazytron",
     Speed = .3f, //simple, not too quick
     
    };

     public static AIPersonality Superbot= new AIPersonality
    {
     Name = "Superbot",
     ColorsIndex = 5, //orange
     Speed = .75f, //simple, not too quick
     BuildSuperLazers = true,
     NormalLazerWhenIncomeAboveThis = 3,  
     NormalLazerWhenBankWillBeAboveThis = 19,
     SuperLazerWhenIncomeAboveThis = 2,
     SuperLazerWhenBankWillBeAboveThis = 10
    };

     public static AIPersonality Duelbot= new AIPersonality
    {
     Name = "duelomatic",
     ColorsIndex = 3, //purple
     Speed = .8f, //simple, not too quick
     WinDuels = true,
     DismantleSuperLazers = true,
     NormalLazerWhenIncomeAboveThis = 2,  
     NormalLazerWhenBankWillBeAboveThis = 10,
     SuperLazerWhenIncomeAboveThis = 2,
     SuperLazerWhenBankWillBeAboveThis = 10
    };

     public static AIPersonality Cheezbot= new AIPersonality
    {
     Name = "Cheezbot",
     ColorsIndex = 4, //Green 'n gren
     Speed = .6f, 
     BuildCheez = true,
     NormalLazerWhenBankWillBeAboveThis = 10
     
    };

     public static AIPersonality Defender= new AIPersonality
    {
     Name = "Defendron",
     ColorsIndex = 7, //gren 'n ylo
     Speed = .7f,
     DefendPgens = true,
     SuperDefendBase = true,
     BuildSuperLazers = true,
     NormalLazerWhenIncomeAboveThis = 2,  
     NormalLazerWhenBankWillBeAboveThis = 10,
     SuperLazerWhenIncomeAboveThis = 3,
     SuperLazerWhenBankWillBeAboveThis = 18,
     
    };


    /// <summary>
    /// No Speed is set, so this preset moves at Constants.FullBotSpeed.
    /// </summary>
    public static AIPersonality Acmebot= new AIPersonality
    {
     Name = "AggroTron",
     ColorsIndex = 6, //gren 'n ylo
     BuildCheez = true,
     BuildSuperCheez = true,
     NormalLazerWhenBankWillBeAboveThis = 10,
     
    };

    public static AIPersonality GetPersonality(AIPersonas persona)
    {
        switch (persona)
        {
            case AIPersonas.TutorialBot:
                return TutorialBot;
        
            case AIPersonas.Normal:
                return NormalBot;

             case AIPersonas.SuperBot:
                return Superbot;

             case AIPersonas.Dueler:
                return Duelbot;

             case AIPersonas.CheezMaster:
                return Cheezbot;
            case AIPersonas.Defender:
                return Defender;
            case AIPersonas.Acmebot:
                return Acmebot;
            // An unknown persona gets a new default instance on each call, not a shared one, so
            // changes to it are not kept.
            default:
                return new AIPersonality();


        }
    }

    /// <summary>
    /// The default persona resolves to ColorsIndex 1, the class default.
    /// </summary>
    public static ColourPalette PersonaToPalette(AIPersonas persona)
    {
        return Refs.Ref._playerColours.GetPalette(GetPersonality(persona).ColorsIndex);
    }
}
