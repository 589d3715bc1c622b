using UnityEngine;

public class EnterDemoMode : MonoBehaviour
{
    float noInputTime;

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.I) && Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.LeftControl)|| AnyGamepad.HoldBack()&& AnyGamepad.PressStart())
            DemoModeEnter();

        if(!Constants.DemoBuild)
            return;
        if(Refs.Ref.GM._Match!=null && Refs.Ref.GM._Match.MatchType == SpecialMatchType.Online)
            return;

        noInputTime += Time.deltaTime;
        if (Input.anyKey || AnyGamepad.IsThere())
        {
            noInputTime = 0;
        }
        // Any key or gamepad input resets the count, so a minute of no input switches to the
        // demo.
        if (noInputTime > 60 )
            DemoModeEnter();

    }

    private void DemoModeEnter()
    {
        ProperTutorialMan.EnteredMainMenu();
        Refs.Ref.GM.StartDemo();
    }
}
