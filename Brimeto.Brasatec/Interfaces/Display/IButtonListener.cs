namespace Brimeto.Brasatec.Interfaces.Display
{
    /// <summary>
    /// Receives the events of the buttons of the sensor.
    /// </summary>
    public interface IButtonListener
    {
        /// <summary>
        /// Called when a button is pressed.
        /// </summary>
        /// <param name="type">The button.</param>
        void OnButtonDown(ButtonType type);

        /// <summary>
        /// Called when a button is held down.
        /// </summary>
        /// <param name="type">The button.</param>
        void OnButtonLongPressed(ButtonType type);

        /// <summary>
        /// Called when a button is released.
        /// </summary>
        /// <param name="type">The button.</param>
        void OnButtonUp(ButtonType type);
    }
}
