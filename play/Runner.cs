// The start program's engine part: it registers a builder for each scene, loads build index 0 and
// runs frames and input commands (see README).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Runner
{
    static bool booted;
    readonly TextWriter output;

    public Runner(TextWriter output)
    {
        this.output = output;
    }

    /// <summary>
    /// Registers the scenes and loads build index 0, as the player does at launch; again, it goes
    /// back to scene 0 with what persists across scenes kept.
    /// </summary>
    public static void Boot()
    {
        Boot(null);
    }

    /// <summary>
    /// With match details (JSON), the game starts as the external platform starts it: at the
    /// PelraZoStart scene, which is handed the details.
    /// </summary>
    public static void Boot(string platformMatchDetails)
    {
        if (!booted)
        {
            booted = true;
            // The project's script execution order: the backend manager starts first.
            Engine.ExecutionOrder[typeof(MyGSManager)] = -100;
            SceneManager.RegisterScene("GameLoadedScene", Scenes.GameLoadedScene);
            SceneManager.RegisterScene("DorreriaMenu", Scenes.DorreriaMenu);
            SceneManager.RegisterScene("Room_Arena_Protolike", Scenes.Room_Arena_Protolike);
            SceneManager.RegisterScene("MapEditor", Scenes.MapEditor);
            SceneManager.RegisterScene("PelraZoStart", Scenes.PelraZoStart);
        }
        Engine.QuitRequested = false;
        if (platformMatchDetails == null)
        {
            SceneManager.LoadScene(0);
            Engine.Step();
            return;
        }
        SceneManager.LoadScene("PelraZoStart");
        Engine.Step();
        Guarded(() => Pelrazo.GJ_PelrazoSDK.Instance.SendToGame_MatchDetails(platformMatchDetails));
    }

    /// <summary>
    /// Runs each line of the input as a command, until the input ends or the game quits.
    /// </summary>
    public void Run(TextReader input)
    {
        string line;
        while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
        {
            Execute(line);
        }
    }

    public void Execute(string line)
    {
        line = line.Trim();
        if (line.Length == 0 || line.StartsWith("#"))
        {
            return;
        }
        int space = line.IndexOf(' ');
        string command = space < 0 ? line : line.Substring(0, space);
        string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
        switch (command)
        {
            case "frames":
                Frames(int.Parse(rest, CultureInfo.InvariantCulture));
                break;
            case "seconds":
                Frames((int)Math.Ceiling(float.Parse(rest, CultureInfo.InvariantCulture) / Engine.FrameTime));
                break;
            case "press":
                Input.Press(Key(rest));
                Frames(1);
                break;
            case "hold":
                Input.SetKey(Key(rest), true);
                break;
            case "release":
                Input.SetKey(Key(rest), false);
                break;
            case "type":
                Type(rest);
                break;
            case "click":
                Click(rest);
                break;
            case "slide":
                Slide(rest);
                break;
            case "mouse":
                string[] xy = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                Input.MoveMouse(new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0));
                break;
            case "mousedown":
                Input.SetKey(KeyCode.Mouse0, true);
                break;
            case "mouseup":
                Input.SetKey(KeyCode.Mouse0, false);
                break;
            case "screen":
                Screen();
                break;
            default:
                output.WriteLine("Unknown command: " + line);
                break;
        }
    }

    public void Frames(int count)
    {
        for (int i = 0; i < count && !Engine.QuitRequested; i++)
        {
            Engine.Step();
        }
    }

    static KeyCode Key(string name)
    {
        return (KeyCode)Enum.Parse(typeof(KeyCode), name, true);
    }

    /// <summary>
    /// One character a frame, into inputString and into the focused input field, or the only
    /// active one.
    /// </summary>
    void Type(string text)
    {
        InputField[] fields = UnityEngine.Object.FindObjectsOfType<InputField>().Where(f => f.isActiveAndEnabled).ToArray();
        InputField field = fields.FirstOrDefault(f => f.isFocused) ?? (fields.Length == 1 ? fields[0] : null);
        foreach (char c in text.Replace("\\n", "\n"))
        {
            Input.Type(c.ToString());
            if (field != null)
            {
                field.TypeCharacter(c);
            }
            Frames(1);
        }
    }

    /// <summary>
    /// Clicks the active button, input field or toggle whose label (without its colour tags) or
    /// object name (without "(Clone)") is the text, or, for a toggle, whose row has that name: a
    /// button is pressed, a field is focused, a toggle flips.
    /// </summary>
    void Click(string label)
    {
        Selectable target = UnityEngine.Object.FindObjectsOfType<Selectable>()
            .FirstOrDefault(s => (s is Button || s is InputField || s is Toggle) && s.isActiveAndEnabled && (Named(s, label, s is Toggle)
                || s.GetComponentsInChildren<Text>().Any(t => System.Text.RegularExpressions.Regex.Replace(t.text, "<[^>]*>", "") == label)));
        if (target == null)
        {
            output.WriteLine("No button: " + label);
            return;
        }
        Guarded(() =>
        {
            if (target is InputField field)
                field.ActivateInputField();
            else if (target is Toggle toggle)
                toggle.isOn = !toggle.isOn;
            else
                ((Button)target).onClick.Invoke();
        });
    }

    /// <summary>
    /// Runs a handler as the engine runs any message: an exception is logged, and play goes on.
    /// </summary>
    static void Guarded(Action handler)
    {
        try
        {
            handler();
        }
        catch (Exception e)
        {
            Engine.LogException(e);
        }
    }

    /// <summary>
    /// The object's name (without "(Clone)") is the text, or, where its row counts, its row's.
    /// </summary>
    static bool Named(Component c, string name, bool orRow)
    {
        return c.name.Replace("(Clone)", "") == name || orRow && c.transform.parent != null && c.transform.parent.name.Replace("(Clone)", "") == name;
    }

    /// <summary>
    /// Sets the active slider of that name (or whose row has it) to the value, as a drag would.
    /// </summary>
    void Slide(string rest)
    {
        int space = rest.LastIndexOf(' ');
        string name = rest.Substring(0, space);
        Slider slider = UnityEngine.Object.FindObjectsOfType<Slider>().FirstOrDefault(s => s.isActiveAndEnabled && Named(s, name, true));
        if (slider == null)
        {
            output.WriteLine("No slider: " + name);
            return;
        }
        float value = float.Parse(rest.Substring(space + 1), CultureInfo.InvariantCulture);
        Guarded(() => slider.value = value);
    }

    /// <summary>
    /// The scene's name, then the text of every active Text, TextMesh and InputField.
    /// </summary>
    void Screen()
    {
        output.WriteLine("== " + SceneManager.GetActiveScene().name);
        foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject>())
        {
            foreach (Component c in go.GetComponents<Component>())
            {
                string text = c is Text t && t.isActiveAndEnabled ? t.text : c is TextMesh m ? m.text : c is InputField f && f.isActiveAndEnabled ? f.text : null;
                if (!string.IsNullOrEmpty(text))
                {
                    output.WriteLine(go.name + ": " + text.Replace("\n", " | "));
                }
            }
        }
    }
}
