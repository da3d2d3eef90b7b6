using System.Drawing;
using System.Windows.Forms;

namespace AxDynManager.Library
{
    public class ScreenLibrary
    {
        /// <summary>
        /// Returns true for every point, so form positions are always saved and restored.
        /// </summary>
        public static bool CheckIfFormLocationIsOnScreen(Point _location)
        {
            return true;
        }

    }
    
}
