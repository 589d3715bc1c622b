using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The editor's info box: a row for each option of the selected piece. A row (from RowTemplate)
/// holds the texts Label and Value and the buttons Up and Down, named after the option.
/// </summary>
public class MapMakerElementInfoBox : MonoBehaviour
{
    public static MapMakerElementInfoBox Instance;

    public Text Title;
    public Transform Rows;
    public GameObject RowTemplate;

    void Awake()
    {
        Instance = this;
    }

    public void Open(string title)
    {
        gameObject.SetActive(true);
        Title.text = title;
        foreach (Transform row in Rows)
        {
            Destroy(row.gameObject);
        }
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// A number that Up raises and Down lowers, not below min.
    /// </summary>
    public void AddIntChanger(string label, int value, int min, IntDel changed)
    {
        AddRow(label, value, v => Mathf.Max(min, v), v => v.ToString(), changed);
    }

    /// <summary>
    /// On or off; Up and Down both switch it. The callback hears 1 for on.
    /// </summary>
    public void AddBoolChanger(string label, bool value, IntDel changed)
    {
        AddRow(label, value ? 1 : 0, v => (v % 2 + 2) % 2, v => v == 1 ? "On" : "Off", changed);
    }

    /// <summary>
    /// One of the names, by index; Up and Down step through them, round.
    /// </summary>
    public void AddEnumChanger(string label, int value, IntDel changed, string[] names)
    {
        AddRow(label, value, v => (v % names.Length + names.Length) % names.Length, v => names[v], changed);
    }

    void AddRow(string label, int value, System.Func<int, int> limit, System.Func<int, string> show, IntDel changed)
    {
        GameObject row = Instantiate(RowTemplate, Rows);
        row.SetActive(true);
        row.name = label;
        row.transform.Find("Label").GetComponent<Text>().text = label;
        Text shown = row.transform.Find("Value").GetComponent<Text>();
        shown.text = show(value);
        int current = value;
        UnityEngine.Events.UnityAction step(int by) => () =>
        {
            current = limit(current + by);
            shown.text = show(current);
            changed(current);
        };
        Button up = row.transform.Find("Up").GetComponent<Button>();
        Button down = row.transform.Find("Down").GetComponent<Button>();
        up.name = label + " up";
        down.name = label + " down";
        up.onClick.AddListener(step(1));
        down.onClick.AddListener(step(-1));
    }
}
