using UnityEngine;
/// <summary>
/// Zooms Camera out if not a decent aspect ratio.
/// any larger than 16:9 is OK, 16:9 looks right, any narrower looks OK.
/// anything between looks stupid. therefore conditions to not do stupid things.
/// </summary>
public class Letterbox : MonoBehaviour
{
    //needs to be changed to should be changed manually if people have different resolutions.
    const float SixTeenNine = 1.777f;
    float Minaspect = SixTeenNine;
    public bool MapCam;

    float origcamsize;
    float lastaspect;

    Camera cam;

    void Start()
    {
        cam = GetComponent<Camera>();
        origcamsize = cam.orthographicSize;
      
       


        SetAspect();
    }

    void SetAspect(){


        if(MapCam){
            Minaspect = CameraManager.Instance.GetMapAspect();
        }

        float asp = cam.aspect;
        lastaspect = asp;

       
        //too skinny, add a bit of lettefrbox
        if(asp < Minaspect){
            // Narrower than the minimum aspect: orthographic size is scaled up so width stays
            // constant, e.g. 10 at aspect 1.2 becomes about 14.8. Wider aspects keep the size set
            // last.
            cam.orthographicSize = origcamsize * (Minaspect / asp);

        }


    }
    
    void Update()
    {
        //if aspect changed, recalculate
        if(cam.aspect != lastaspect){
            SetAspect();
        }
    }
}
