/// <summary>
/// Enum of AI persona names; Default, listed first, is zero and so the value of any unset field.
/// </summary>
public enum AIPersonas
{
    Default,
    TutorialBot,
    Normal,
    SuperBot,
    Defender,
    CheezMaster,
    Dueler,
    Acmebot
}
