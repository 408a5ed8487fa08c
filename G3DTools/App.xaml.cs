using System.Windows;
using Melvovex;
using G3DTools.Sensor;

namespace G3DTools
{
    /// <summary>
    /// GUIDER 3D. The views and SensorControlManager send their requests here, and App serves them
    /// with the G3DTools.Sensor managers, which drive the instrument through the loaded driver
    /// (App.Requests.cs).
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Whether the electronic level shows the plummet camera image; kept while the tool runs.
        /// </summary>
        public static bool IsEnablePlummetCamera { get; set; }

        /// <summary>
        /// Loads the driver, then connects, levels and shows the live view in turn; closing the
        /// level or the live view leads back to the connection window. The tool ends when no driver
        /// loads, or when the connection window is closed with no instrument connected.
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            SoundManager.Initialize();
            Sensor.SensorDataManager.Initialize();
            SensorDataManager.Initialize();
            TiltManager.NotifyTiltValue = tilt => SensorControlManager.NotifyTiltValue?.Invoke(tilt.Trunnion, tilt.Sighting);
            TiltManager.NotifyTiltState = state => SensorControlManager.NotifyTiltState?.Invoke(ToTiltState(state));
            VisionManager.NotifyVisionStreamData = data => SensorControlManager.NotifyVisionStreamData?.Invoke(data);

            // The first driver the driver manager lists; ReloadDriver has logged why there is none.
            if (!DriverManager.ReloadDriver())
            {
                Shutdown();
                return;
            }

            // The connection window returns true only for a connect made in it; closed while still
            // connected, it leads on to the level again.
            bool isNewConnect;
            while ((isNewConnect = ViewAdapter.ShowManage()) || ConnectionManager.IsConnected)
            {
                if (isNewConnect)
                {
                    // The managers that follow the instrument on their own start once it is connected.
                    TargetsManager.Initialize();
                    TiltManager.StartStreaming();
                    AngleManager.StartIdleAnglesStream();
                    StatusManager.StartLoggingSensorPowerSource();
                }

                if (ViewAdapter.ShowBubble())
                {
                    ViewAdapter.ShowLive();
                }
            }

            Shutdown();
        }

        protected override void OnExit(ExitEventArgs e)
        {
            ConnectionManager.Dispose();
            SensorManager.Dispose();
            DriverManager.Dispose();
            base.OnExit(e);
        }

        /// <summary>
        /// Status texts for the user of the tool: @_AVD (observation), @_SRM (idle angles), @_STSnnn
        /// (state changes) and @_ERRnnnn (failures). Each is logged, and those with a sound are heard.
        /// </summary>
        public static void SendMessage(string message)
        {
            Logger.Info($"Message : [{message}]");
            if (message.StartsWith("@_AVD"))
            {
                SoundManager.Play(1); // DataRec
            }
            else if (message == "@_STS004")
            {
                SoundManager.Play(4); // RotEnd: turn done
            }
            else if (message == "@_STS006")
            {
                SoundManager.Play(2); // TiltOver
            }
            else if (message.StartsWith("@_ERR"))
            {
                SoundManager.Play(3); // Warning
            }
        }
    }
}
