using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills one credits entry's name and description.
/// </summary>
public class OneThankPrefab : MonoBehaviour
{
    public Text Name;
    public Text Description;

    public void Init(OneThank who)
    {
        Name.text = who.Name;
        Description.text = who.Description;

        // Only an exactly empty string removes a label; Destroy takes effect at frame end, after
        // the text was already set.
        if (who.Name == "")
        {
            Destroy(Name.gameObject);
        }

        if (who.Description == "")
        {
            Destroy(Description.gameObject);
        }
    }
}
