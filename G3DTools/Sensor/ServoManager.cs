/*
 * Drives the sensor's servo and face-change interfaces through SensorManager's command queue and
 * keeps the last known turn state in ServoState. Each turn method checks the sensor and the
 * connection, builds a turn parameter, subscribes OnTurnToStateChanged and enqueues a command
 * whose action starts the asynchronous turn. The method returns as soon as that command is queued.
 * OnTurnToCompleted then ends the call, posts an app message, unsubscribes, calls
 * SensorManager.CompleteCommand and only after that runs the caller's callback. ChangeFace uses
 * the same queue path but sets ServoState itself, and the vertical-limit getters read values
 * without queuing anything.
 */
using System;
using Melvovex;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Servo;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace G3DTools.Sensor
{
    /// <summary>
    /// Servoセンサーを管理するクラスです。
    /// </summary>
    public static class ServoManager
    {
        /// <summary>
        /// 現在の<see cref="TurnToState"/>です。
        /// </summary>
        /// <remarks>
        /// 初期状態は成功です。
        /// </remarks>
        public static TurnToState ServoState { get; private set; } = TurnToState.Success;

        /// <summary>
        /// 指定水平角に回転させます。
        /// </summary>
        /// <param name="ha">水平角(Radian)。</param>
        /// <param name="callback"><see cref="SensorManager.CompleteCommand()"/>を呼び出す前に呼ぶコールバック。</param>
        /// <returns>
        /// <c>true</c>は指定の水平角へ回転開始操作が成功。<c>false</c>は指定の水平角へ回転開始操作が失敗。
        /// </returns>
        public static bool TurnToHorizontal(double ha, Action callback = null)
        {
            // Both checks run before any interface lookup, so with no valid sensor or no
            // connection nothing is queued or subscribed and the caller gets false.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) { return false; }
            try
            {
                IBrasatecServo brasatecServo = SensorManager.GetInterface<IBrasatecServo>();
                if (brasatecServo != null)
                {
                    // Subscribed before the command runs so that state changes during the turn
                    // reach ServoState; OnTurnToCompleted removes this handler once the turn ends.
                    brasatecServo.TurnToStateChanged += OnTurnToStateChanged;
                    // The cast matches the requested parameter type, and the angle is set here,
                    // outside the queued action, so the lambda captures a parameter that is
                    // already filled.
                    var param = (ITurnToParameterHorizontalAngle)brasatecServo.CreateTurnToParameter(TurnToParameterType.HorizontalAngle);
                    param.HorizontalAngle = ha;
                    // Each command queued here with true has a completion path that calls
                    // SensorManager.CompleteCommand: either OnTurnToCompleted, or the catch inside
                    // the action.
                    SensorManager.EnqueueCommand(state =>
                    {
                        try
                        {
                            Logger.Info($"BeginTurnTo() : Turn=[{TurnToParameterType.HorizontalAngle}], Angle=[{ha}]");
                            // The caller's callback travels as the async state object, and
                            // OnTurnToCompleted recovers it from ar.AsyncState. If BeginTurnTo
                            // throws, no completion handler runs, so the catch completes the
                            // command itself and the callback is never invoked.
                            brasatecServo.BeginTurnTo(param, OnTurnToCompleted, callback);
                        }
                        catch (Exception ex) { SensorManager.ErrorExt(ex, "BeginTurnTo()"); SensorManager.CompleteCommand(); }
                    }, true);
                    // True only means the command was queued; the turn itself can still fail
                    // later, and OnTurnToCompleted logs that.
                    return true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
            // Reached when the servo interface is missing or when anything above threw.
            return false;
        }

        /// <summary>
        /// 指定鉛直角に回転させます。
        /// </summary>
        /// <param name="va">鉛直角(Radian)。</param>
        /// <param name="callback"><see cref="SensorManager.CompleteCommand()"/>を呼び出す前に呼ぶコールバック。</param>
        /// <returns>
        /// <c>true</c>は指定の鉛直角へ回転開始操作が成功。<c>false</c>は指定の鉛直角へ回転開始操作が失敗。
        /// </returns>
        public static bool TurnToVertical(double va, Action callback = null)
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) { return false; }
            try
            {
                IBrasatecServo brasatecServo = SensorManager.GetInterface<IBrasatecServo>();
                if (brasatecServo != null)
                {
                    brasatecServo.TurnToStateChanged += OnTurnToStateChanged;
                    // Same queue and completion path as TurnToHorizontal; only the parameter type
                    // and the angle property differ.
                    var param = (ITurnToParameterVerticalAngle)brasatecServo.CreateTurnToParameter(TurnToParameterType.VerticalAngle);
                    param.VerticalAngle = va;
                    SensorManager.EnqueueCommand(state =>
                    {
                        try
                        {
                            Logger.Info($"BeginTurnTo() : Turn=[{TurnToParameterType.VerticalAngle}], Angle=[{va}]");
                            brasatecServo.BeginTurnTo(param, OnTurnToCompleted, callback);
                        }
                        catch (Exception ex) { SensorManager.ErrorExt(ex, "BeginTurnTo()"); SensorManager.CompleteCommand(); }
                    }, true);
                    return true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
            return false;
        }

        /// <summary>
        /// 鉛直角の最大値を取得します。
        /// </summary>
        /// <returns>鉛直角の最大値(Radian)。</returns>
        /// <remarks>
        /// センサーは第Ⅱ面に設定されるため仰角の最大値が求まります。
        /// </remarks>
        public static double GetMaxVertical()
        {
            // NaN rather than a number marks "no value". Callers must test with double.IsNaN,
            // because NaN compares unequal to everything, itself included.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) { return double.NaN; }
            try
            {
                IBrasatecServo brasatecServo = SensorManager.GetInterface<IBrasatecServo>();
                if (brasatecServo != null)
                {
                    // A turn parameter is created here only to read its limit; nothing is queued
                    // and no handler is subscribed.
                    var param = (ITurnToParameterVerticalAngle)brasatecServo.CreateTurnToParameter(TurnToParameterType.VerticalAngle);
                    return param.MaxLimitVerticalAngle;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
            return double.NaN;
        }

        /// <summary>
        /// 鉛直角の最小値を取得します。
        /// </summary>
        /// <returns>
        /// 鉛直角の最小値(Radian)。
        /// </returns>
        /// <remarks>
        /// センサーは第Ⅱ面に設定されるため伏角の最小値が求まります。
        /// </remarks>
        public static double GetMinVertical()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) { return double.NaN; }
            try
            {
                IBrasatecServo brasatecServo = SensorManager.GetInterface<IBrasatecServo>();
                if (brasatecServo != null)
                {
                    // Same lookup as GetMaxVertical, but it reads the lower limit.
                    var param = (ITurnToParameterVerticalAngle)brasatecServo.CreateTurnToParameter(TurnToParameterType.VerticalAngle);
                    return param.MinLimitVerticalAngle;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
            return double.NaN;
        }

        /// <summary>
        /// 指定角に回転させます。
        /// </summary>
        /// <param name="ha">水平角(Radian)。</param>
        /// <param name="va">鉛直角(Radian)。</param>
        /// <param name="callback"><see cref="SensorManager.CompleteCommand()"/>を呼び出す前に呼ぶコールバック。</param>
        /// <returns>
        /// <c>true</c>は指定の角へ回転開始操作が成功。<c>false</c>は指定の角へ回転開始操作が失敗。
        /// </returns>
        /// <remarks>
        /// 一致した水平角からの回転 <seealso cref="ServoManager.TurnToHorizontal(double, Action)"/> もしくは、
        /// 一致した鉛直角からの回転 <seealso cref="ServoManager.TurnToVertical(double, Action)"/> は送信しないでください。
        /// </remarks>
        public static bool TurnToAngles(double ha, double va, Action callback = null)
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) { return false; }
            try
            {
                IBrasatecServo brasatecServo = SensorManager.GetInterface<IBrasatecServo>();
                if (brasatecServo != null)
                {
                    brasatecServo.TurnToStateChanged += OnTurnToStateChanged;
                    // Both angles go into one SphericalAngles parameter, so the sensor gets a
                    // single turn command with a single completion instead of two.
                    var param = (ITurnToParameterAngle)brasatecServo.CreateTurnToParameter(TurnToParameterType.Angles);
                    param.Angles = new SphericalAngles(ha, va);
                    SensorManager.EnqueueCommand(state =>
                    {
                        try
                        {
                            Logger.Info($"BeginTurnTo() : Turn=[{TurnToParameterType.Angles}], Angle=[{ha},{va}]");
                            brasatecServo.BeginTurnTo(param, OnTurnToCompleted, callback);
                        }
                        catch (Exception ex) { SensorManager.ErrorExt(ex, "BeginTurnTo()"); SensorManager.CompleteCommand(); }
                    }, true);
                    return true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
            return false;
        }

        /// <summary>
        /// 現在の状態から反転させます。
        /// </summary>
        /// <returns>
        /// <c>true</c>は回転開始操作が成功。<c>false</c>は回転開始操作が失敗。
        /// </returns>
        public static bool ChangeFace()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) { return false; }
            try
            {
                IBrasatecFace brasatecFace = SensorManager.GetInterface<IBrasatecFace>();
                if (brasatecFace != null)
                {
                    // Unlike the turn methods, this makes no TurnToStateChanged subscription;
                    // ServoState is set here and in OnChangeFaceCompleted.
                    SensorManager.EnqueueCommand(state =>
                    {
                        try
                        {
                            Logger.Info("BeginChangeFace()");
                            // Set inside the queued action, so ServoState changes only when the
                            // command actually starts, not when ChangeFace returns.
                            ServoState = TurnToState.NotAvailable;
                            Logger.Info($"State : Type=[{nameof(TurnToState) }], State=[{ServoState}]");
                            // The face interface itself is passed as the async state, so
                            // OnChangeFaceCompleted can call EndChangeFace without looking it up
                            // again.
                            brasatecFace.BeginChangeFace(OnChangeFaceCompleted, brasatecFace);
                        }
                        catch (Exception ex) { SensorManager.ErrorExt(ex, "BeginChangeFace()"); SensorManager.CompleteCommand(); }
                    }, true);
                    return true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
            return false;
        }

        /// <summary>
        /// 回転が完了したときに呼ばれる関数です。
        /// </summary>
        /// <param name="ar">非同期処理に利用します。</param>
        private static void OnTurnToCompleted(IAsyncResult ar)
        {
            // Null when no callback was given, because the turn methods pass their optional
            // callback as the state.
            Action callback = ar.AsyncState as Action;
            IBrasatecServo brasatecServo = null;
            try
            {
                // Looked up again instead of captured. If the lookup returns null, EndTurnTo and
                // the unsubscribe are skipped, but the command is still completed in finally.
                brasatecServo = SensorManager.GetInterface<IBrasatecServo>();
                if (brasatecServo != null) { brasatecServo.EndTurnTo(ar); Logger.Info("EndTurnTo()"); }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex, "EndTurnTo()"); }
            finally
            {
                // Sent from finally, so the message goes out whether EndTurnTo succeeded or threw.
                App.SendMessage("@_STS004");
                if (brasatecServo != null) { brasatecServo.TurnToStateChanged -= OnTurnToStateChanged; }
                // CompleteCommand runs before the callback, which matches the parameter docs: the
                // callback runs after the command has been reported complete.
                SensorManager.CompleteCommand();
                if (callback != null)
                {
                    callback();
                }
            }
        }

        /// <summary>
        /// 反転が完了したときに呼ばれる関数です。
        /// </summary>
        /// <param name="ar">非同期処理に利用します。</param>
        private static void OnChangeFaceCompleted(IAsyncResult ar)
        {
            try
            {
                // If the state is not an IBrasatecFace, ServoState stays NotAvailable and
                // EndChangeFace is skipped; only the message and CompleteCommand in finally run.
                if (ar.AsyncState is IBrasatecFace brasatecFace)
                {
                    // Set before EndChangeFace, so ServoState reads Success even if EndChangeFace
                    // then throws.
                    ServoState = TurnToState.Success;
                    Logger.Info($"State : Type=[{nameof(TurnToState) }], State=[{ServoState}]");
                    brasatecFace.EndChangeFace(ar);
                    Logger.Info("EndChangeFace()");
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex, "EndChangeFace()"); }
            finally
            {
                // Sent from finally on every outcome, followed by the release of the command that
                // ChangeFace queued with true.
                App.SendMessage("@_STS005");
                SensorManager.CompleteCommand();
            }
        }

        /// <summary>
        /// サーボ状態が変更されたときに呼ばれる関数です。
        /// </summary>
        /// <param name="sender"><see cref="IBrasatecServo"/>のインスタンスです。</param>
        /// <param name="e"><see cref="TurnToState"/>情報を含むイベント情報です。</param>
        private static void OnTurnToStateChanged(object sender, TurnToStateChangedEventArgs e)
        {
            Logger.Info($"State : Type=[{nameof(TurnToState) }], State=[{e.TurnToState}]");
            // The last event wins, so a turn started after ChangeFace replaces the state that
            // ChangeFace set.
            ServoState = e.TurnToState;
        }
    }
}
