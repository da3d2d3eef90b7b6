using System.Drawing;
using System.Windows.Forms;

namespace AxDynManager.Library
{
    public class ScreenLibrary
    {
        /// <summary>
        /// True if the point lies in the working area of any screen; both edges are inclusive, so a
        /// point on the right or bottom edge counts as on screen.
        /// </summary>
        public static bool CheckIfFormLocationIsOnScreen(Point _formLocation)
        {
            bool result = false;
            foreach (Screen screen in Screen.AllScreens)
            {
                if (_formLocation.X >= screen.WorkingArea.X
                    && _formLocation.X <= screen.WorkingArea.X + screen.WorkingArea.Width
                    ){
                    if (_formLocation.Y >= screen.WorkingArea.Y
                    && _formLocation.Y <= screen.WorkingArea.Y + screen.WorkingArea.Height
                    )
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
    }
}
