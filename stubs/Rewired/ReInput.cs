// Stand-in for the Rewired input plug-in: no joystick is attached here, so the list is empty; the
// template interfaces are those that src/Rewired extends.
using System.Collections.Generic;

namespace Rewired
{
    public interface IControllerTemplate
    {
    }

    public interface IControllerTemplateAxis
    {
        float value { get; }
    }

    public class Button
    {
        public bool value;
        public bool justPressed;
        public bool justReleased;
        public float timePressed;
    }

    public class Axis
    {
        public float value;
    }

    public class Joystick
    {
        public List<Button> Buttons { get; } = new List<Button>();
        public List<Axis> Axes { get; } = new List<Axis>();

        public float GetAxis(int index)
        {
            return index < Axes.Count ? Axes[index].value : 0f;
        }
    }

    public class ControllerHelper
    {
        public List<Joystick> Joysticks { get; } = new List<Joystick>();
    }

    public static class ReInput
    {
        public static ControllerHelper controllers { get; } = new ControllerHelper();
    }
}
