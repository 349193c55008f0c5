using System.Windows.Forms;

namespace FenveTo
{
    /// <summary>
    /// The panel that fills every form and carries its background image. Double buffered so
    /// the background image does not flicker when the controls on it are redrawn.
    /// </summary>
    public class backgroundPanel : Panel
    {
        public backgroundPanel()
        {
            DoubleBuffered = true;
        }
    }
}
