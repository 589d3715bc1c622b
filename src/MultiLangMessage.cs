/*
 * Stores one text per language and returns the text for Constants.Language, with fallbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class MultiLangMessage {

    public Dictionary<Languages, string> Message = new Dictionary<Languages, string>();

    public MultiLangMessage(params Msg[] msgs)
    {
        foreach(Msg m in msgs)
        {
            // A repeated language overwrites the earlier text.
            Message[m.Language] = m.Message;
        }
    }

    public string GetString()
    {
        if (Message.ContainsKey(Constants.Language))
        {
            return Message[Constants.Language];
        }
        else if(Message.Count > 0)
        {
            // Falls back to whichever entry the dictionary enumerates first; with no entries, an
            // empty string is returned.
            return Message.Values.First();
        }
        else
        {
            return "";
        }
    }
}
