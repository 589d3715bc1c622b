/*
 * Pop-in animation: Go shows the score text, then the object grows from zero to the scale captured
 * on enable while spinning TimesToRotate full turns about Y over TransTime seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ScaleAndRotate : MonoBehaviour
{
    public Text _Text;

    public float TransTime = 1.5f;
    public float TimesToRotate = 3f;

    private float totaldegreesRotation;

    private Vector3 normalScale;

    void OnEnable()
    {
        normalScale = transform.localScale;
    }

    internal void Go(int score)
    {
        // With the defaults, 3 turns give 1080 degrees, spread linearly over 1.5 seconds.
        totaldegreesRotation = TimesToRotate * 360f;

        _Text.text = score.ToString();
        _Text.gameObject.SetActive(true);
        _Text.transform.localScale = Vector3.zero;


        StartCoroutine(Doit());
    }

    IEnumerator Doit()
    {
        float nowtime = 0f;

        while (nowtime < TransTime)
        {
            float val = nowtime / TransTime;

            transform.localScale = Vector3.Lerp(Vector3.zero, normalScale, val);
            transform.rotation = Quaternion.Euler(0f, totaldegreesRotation * val, 0f);

            nowtime += Time.deltaTime;
            yield return null;
        }
    }

}
