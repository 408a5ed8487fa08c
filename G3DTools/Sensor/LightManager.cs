/*
 * Sets the handle's left/right status light to steady on, flashing or off through the sensor's
 * status-light interface, and mirrors the outcome into IsLightOn and IsLightFlash. Each public
 * method checks the sensor and connection, then queues a command with true passed to
 * EnqueueCommand. Every path of that command ends in SensorManager.CompleteCommand, either
 * directly or through the asynchronous completion handler. Inside the command the current
 * configuration is read, and nothing is sent when the light is missing or already in the requested
 * state. The completion handler ends the call, rereads the configuration, updates both properties
 * and sends a notification message.
 */
using Melvovex;
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.StatusLight;

namespace G3DTools.Sensor
{
    /// <summary>
    /// ライト管理クラス.
    /// </summary>
    public static class LightManager
    {
        #region プロパティ

        /// <summary>
        /// ライト状態プロパティ.
        /// </summary>
        /// <value>
        /// 真の場合ライト点灯中、偽の場合ライト消灯中.
        /// </value>
        public static bool IsLightOn { get; private set; } = false;

        /// <summary>
        /// ライト点滅状態プロパティ.
        /// </summary>
        /// <value>
        /// 真の場合ライト点滅中、偽の場合ライト点滅していない.
        /// </value>
        public static bool IsLightFlash { get; private set; } = false;

        #endregion

        #region メソッド

        /// <summary>
        /// ライトを点灯をします.
        /// </summary>
        /// <returns>
        /// 成功時は<c>true</c>、失敗時は<c>false</c>.
        /// </returns>
        public static bool LightOn()
        {
            // Returns false without queuing when there is no valid, connected sensor.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
            {
                return false;
            }

            try
            {
                // The interface is fetched now and captured by the queued lambda, so the command
                // works on this instance when it eventually runs.
                var brasatecLight = SensorManager.GetInterface<IBrasatecStatusLight>();
                if (brasatecLight != null)
                {
                    // コマンド実行
                    SensorManager.EnqueueCommand((id) =>
                    {
                        try
                        {
                            // The configuration is read inside the command, so the check sees the
                            // light as it is when the command executes, not when it was queued.
                            var config = brasatecLight.GetStatusLightConfiguration();
                            if (config != null)
                            {
                                var light = config.FirstOrDefault(x =>
                                    x.LightType == StatusLightType.HandleLightLeftRight);
                                // With no HandleLightLeftRight entry, or the light already
                                // OnSteady, the command completes at once and IsLightOn and
                                // IsLightFlash are left unchanged.
                                if (light == null ||
                                    light.LightState == StatusLightState.OnSteady)
                                {
                                    // コマンド完了
                                    SensorManager.CompleteCommand();
                                    return;
                                }

                                // Only this one light is sent, as a freshly created configuration
                                // rather than a modified copy of the one just read.
                                var configs = new List<IStatusLightConfiguration>();
                                var newConfig = brasatecLight.CreateStatusLightConfiguration(
                                    StatusLightType.HandleLightLeftRight);
                                newConfig.LightState = StatusLightState.OnSteady;
                                configs.Add(newConfig);

                                Logger.Info(
                                    $"BeginSetStatusLightConfiguration() : Status=[{StatusLightState.OnSteady}]");
                                // The interface is passed as the async state so the completion
                                // handler can recover it from AsyncState. CompleteCommand is
                                // deferred to that handler on this path.
                                brasatecLight.BeginSetStatusLightConfiguration(
                                    configs, OnBeginSetStatusLightConfigurationCompleted, brasatecLight);
                            }
                            else
                            {
                                // コマンド完了
                                SensorManager.CompleteCommand();
                            }
                        }
                        catch (Exception ex)
                        {
                            // エラーフォーマット整形通知する
                            SensorManager.ErrorExt(
                                ex, "BeginSetStatusLightConfiguration()");
                            // コマンド完了
                            SensorManager.CompleteCommand();
                        }
                    }, true);
                    // True means the command was queued. The properties change only later, in the
                    // completion handler.
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }

            return false;
        }

        /// <summary>
        /// ライト点滅をします.
        /// </summary>
        /// <returns>
        /// 成功時は<c>true</c>、失敗時は<c>false</c>.
        /// </returns>
        public static bool LightFlash()
        {
            // Same precondition and queuing pattern as LightOn.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
            {
                return false;
            }

            try
            {
                var brasatecLight = SensorManager.GetInterface<IBrasatecStatusLight>();
                if (brasatecLight != null)
                {
                    // コマンド実行
                    SensorManager.EnqueueCommand((id) =>
                    {
                        try
                        {
                            var config = brasatecLight.GetStatusLightConfiguration();
                            if (config != null)
                            {
                                var light = config.FirstOrDefault(x =>
                                    x.LightType == StatusLightType.HandleLightLeftRight);
                                // The target here is Flashing, so a steady light is switched to
                                // flashing, while an already flashing or missing light leaves the
                                // command to complete immediately.
                                if (light == null ||
                                    light.LightState == StatusLightState.Flashing)
                                {
                                    // コマンド完了
                                    SensorManager.CompleteCommand();
                                    return;
                                }

                                var configs = new List<IStatusLightConfiguration>();
                                var newConfig = brasatecLight.CreateStatusLightConfiguration(
                                    StatusLightType.HandleLightLeftRight);
                                newConfig.LightState = StatusLightState.Flashing;
                                configs.Add(newConfig);

                                Logger.Info(
                                    $"BeginSetStatusLightConfiguration() : Status=[{StatusLightState.Flashing}]");
                                // Completion follows the same handler as LightOn, which derives
                                // both properties from the state read back afterwards.
                                brasatecLight.BeginSetStatusLightConfiguration(
                                    configs, OnBeginSetStatusLightConfigurationCompleted, brasatecLight);
                            }
                            else
                            {
                                // コマンド完了
                                SensorManager.CompleteCommand();
                            }
                        }
                        catch (Exception ex)
                        {
                            // エラーフォーマット整形通知する
                            SensorManager.ErrorExt(
                                ex, "BeginSetStatusLightConfiguration()");
                            // コマンド完了
                            SensorManager.CompleteCommand();
                        }
                    }, true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }

            return false;
        }

        /// <summary>
        /// ライトを消灯をします.
        /// </summary>
        /// <returns>
        /// 成功時は<c>true</c>、失敗時は<c>false</c>.
        /// </returns>
        public static bool LightOff()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected)
            {
                return false;
            }

            // Unlike LightOn and LightFlash, turning off also requires the Port connection state.
            // In any other state nothing is queued, so Dispose leaves the light as it is.
            if (SensorManager.ConnectionState != Brimeto.Brasatec.Connection.ConnectionState.Port)
            {
                return false;
            }

            try
            {
                var brasatecLight = SensorManager.GetInterface<IBrasatecStatusLight>();
                if (brasatecLight != null)
                {
                    // コマンド実行
                    SensorManager.EnqueueCommand((id) =>
                    {
                        try
                        {
                            var config = brasatecLight.GetStatusLightConfiguration();
                            if (config != null)
                            {
                                var light = config.FirstOrDefault(x =>
                                    x.LightType == StatusLightType.HandleLightLeftRight);
                                // A light that is already Off, or missing, results in nothing
                                // being sent.
                                if (light == null ||
                                    light.LightState == StatusLightState.Off)
                                {
                                    // コマンド完了
                                    SensorManager.CompleteCommand();
                                    return;
                                }

                                var configs = new List<IStatusLightConfiguration>();
                                var newConfig = brasatecLight.CreateStatusLightConfiguration(
                                    StatusLightType.HandleLightLeftRight);
                                newConfig.LightState = StatusLightState.Off;
                                configs.Add(newConfig);

                                Logger.Info(
                                    $"BeginSetStatusLightConfiguration() : Status=[{StatusLightState.Off}]");
                                brasatecLight.BeginSetStatusLightConfiguration(
                                    configs, OnBeginSetStatusLightConfigurationCompleted, brasatecLight);
                            }
                            else
                            {
                                // コマンド完了
                                SensorManager.CompleteCommand();
                            }
                        }
                        catch (Exception ex)
                        {
                            // エラーフォーマット整形通知する
                            SensorManager.ErrorExt(
                                ex, "BeginSetStatusLightConfiguration()");
                            // コマンド完了
                            SensorManager.CompleteCommand();
                        }
                    }, true);
                    return true;
                }
            }
            catch (Exception ex)
            {
                SensorManager.ErrorExt(ex);
            }

            return false;
        }

        /// <summary>
        /// 状態設定完了時イベントハンドラ.
        /// </summary>
        /// <param name="ar">非同期動作完了時のデータ.</param>
        private static void OnBeginSetStatusLightConfigurationCompleted(IAsyncResult ar)
        {
            try
            {
                // If the async state is not a status-light interface, nothing is ended or updated,
                // but the finally block still completes the command.
                if (ar.AsyncState is IBrasatecStatusLight brasatecLight)
                {
                    brasatecLight.EndSetStatusLightConfiguration(ar);

                    Logger.Info("EndSetStatusLightConfiguration()");

                    // The properties come from the configuration read back after the call, not
                    // from the state that was requested.
                    var configs = brasatecLight.GetStatusLightConfiguration();
                    if (configs != null)
                    {
                        var config = configs.FirstOrDefault(x =>
                            x.LightType == StatusLightType.HandleLightLeftRight);
                        if (config != null)
                        {
                            // For example, OnSteady gives IsLightOn true and IsLightFlash false,
                            // Flashing makes both true, and Off makes both false.
                            IsLightOn = config.LightState == StatusLightState.OnSteady ||
                                config.LightState == StatusLightState.Flashing;
                            IsLightFlash = config.LightState == StatusLightState.Flashing;

                            // ライト状態変更通知
                            App.SendMessage("@_STS024");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // エラーフォーマット整形通知する
                SensorManager.ErrorExt(ex, "EndSetStatusLightConfiguration()");
            }
            finally
            {
                // コマンド完了
                SensorManager.CompleteCommand();
            }
        }

        /// <summary>
        /// 後処理をします.
        /// </summary>
        public static void Dispose()
        {
            // The result is ignored; the light goes off only when LightOff's connection checks
            // pass.
            LightOff();
        }

        #endregion
    }
}
