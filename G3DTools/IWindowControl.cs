using System;

namespace G3DTools
{
    /// <summary>
    /// A view hosted in <see cref="Views.BaseWindow"/>.
    /// </summary>
    public interface IWindowControl
    {
        /// <summary>
        /// Set by the hosting window; the view calls it to close the window, true for success.
        /// </summary>
        Action<bool> Close { get; set; }

        /// <summary>
        /// Called once the window has first been rendered.
        /// </summary>
        void OnShown();

        /// <summary>
        /// Called before the window closes from its close button.
        /// </summary>
        void OnClose();
    }
}
