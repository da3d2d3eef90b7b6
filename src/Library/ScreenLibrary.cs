using System.Drawing;
using System.Windows.Forms;

namespace AxDynManager.Library
{
    public class ScreenLibrary
    {
        /// <summary>
        /// True if the point lies in the working area of any screen; the right and bottom edges
        /// belong to the next screen, so a point on them counts as off this one.
        /// </summary>
        public static bool CheckIfFormLocationIsOnScreen(Point _formLocation)
        {
            bool result = false;
            foreach (Screen screen in Screen.AllScreens)
            {
                if (_formLocation.X >= screen.WorkingArea.X
                    && _formLocation.X < screen.WorkingArea.X + screen.WorkingArea.Width
                    ){
                    if (_formLocation.Y >= screen.WorkingArea.Y
                    && _formLocation.Y < screen.WorkingArea.Y + screen.WorkingArea.Height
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
