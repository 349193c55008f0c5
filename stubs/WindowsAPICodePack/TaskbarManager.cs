// Stand-in for the Windows 7 taskbar of Microsoft.WindowsAPICodePack.Taskbar, a Windows host
// that can't be had here. It holds only the members TaskbarForm calls and keeps what it is given
// (per window handle the application id, the overlay icon with its text and the thumbnail clip)
// so that it can be read back; nothing is drawn on a taskbar.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public class TaskbarManager
    {
        private static readonly TaskbarManager instance = new TaskbarManager();
        private readonly Dictionary<IntPtr, KeyValuePair<Icon, string>> overlays = new Dictionary<IntPtr, KeyValuePair<Icon, string>>();
        private readonly Dictionary<IntPtr, string> applicationIds = new Dictionary<IntPtr, string>();

        public static TaskbarManager Instance
        {
            get { return instance; }
        }

        public void SetApplicationIdForSpecificWindow(IntPtr windowHandle, string appId)
        {
            lock (applicationIds)
            {
                applicationIds[windowHandle] = appId;
            }
        }

        /// <summary>The application id last set for the window, or null.</summary>
        public string GetApplicationIdForSpecificWindow(IntPtr windowHandle)
        {
            lock (applicationIds)
            {
                return applicationIds.ContainsKey(windowHandle) ? applicationIds[windowHandle] : null;
            }
        }

        public TabbedThumbnailManager TabbedThumbnail { get; } = new TabbedThumbnailManager();

        public void SetOverlayIcon(IntPtr windowHandle, Icon icon, string accessibilityText)
        {
            lock (overlays)
            {
                overlays[windowHandle] = new KeyValuePair<Icon, string>(icon, accessibilityText);
            }
        }

        /// <summary>The overlay icon and its text last set for the window, or nulls.</summary>
        public KeyValuePair<Icon, string> GetOverlayIcon(IntPtr windowHandle)
        {
            lock (overlays)
            {
                KeyValuePair<Icon, string> overlay;
                overlays.TryGetValue(windowHandle, out overlay);
                return overlay;
            }
        }
    }

    public class TabbedThumbnailManager
    {
        private readonly Dictionary<IntPtr, Rectangle> clips = new Dictionary<IntPtr, Rectangle>();

        public void SetThumbnailClip(IntPtr windowHandle, Rectangle clippingRectangle)
        {
            lock (clips)
            {
                clips[windowHandle] = clippingRectangle;
            }
        }

        /// <summary>The thumbnail clip last set for the window, or an empty rectangle.</summary>
        public Rectangle GetThumbnailClip(IntPtr windowHandle)
        {
            lock (clips)
            {
                Rectangle clip;
                clips.TryGetValue(windowHandle, out clip);
                return clip;
            }
        }
    }
}
