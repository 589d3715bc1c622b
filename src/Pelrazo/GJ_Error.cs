using System;

namespace Pelrazo
{
    /// <summary>
    /// An error the game reports to the platform.
    /// </summary>
    [Serializable]
    public class GJ_Error
    {
        public string Error;

        public GJ_Error(string error)
        {
            Error = error;
        }
    }
}
