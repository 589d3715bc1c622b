using UnityEngine;

namespace Pelrazo 
{
    /// <summary>
    /// Spins the object continuously; X, Y, Z are degrees per second, e.g. Y = 90 turns a quarter
    /// per second.
    /// </summary>
    public class GJ_Rotate : MonoBehaviour
    {
        public float X;
        public float Y;
        public float Z;

        // Start is called before the first frame update
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {
            // Scaling by deltaTime keeps the speed independent of frame rate.
            this.transform.Rotate(X * Time.deltaTime, Y * Time.deltaTime, Z * Time.deltaTime);
        }
    }
}
