/*
 * Pairs one language with its text, as input for MultiLangMessage.
 */
using UnityEngine;

public class Msg {

    public Languages Language;
    public string Message;

    public Msg(Languages lang, string msg)
    {
        Language = lang;
        Message = msg;
    }
}
