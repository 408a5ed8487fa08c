/*
 * Manages the sensor's target type and its target search. Initialize fetches and caches the
 * targets and search interfaces, subscribes to target changes, and stays initialized once search
 * reports Ready or Completed; each setter and StartSearch call it first. The setters build target
 * or aiming-parameter objects and enqueue SetTarget or SetTargetAimingParameter. CurrentTarget and
 * the Is properties change only when the sensor raises TargetChanged, so they show what the sensor
 * reports rather than what was requested. StartSearch clamps its angles and queues BeginSearch,
 * OnSearchCompleted unsubscribes and completes the command, CancelSearch uses the separate cancel
 * queue, and Dispose resets initialization.
 */
using System;
using System.Linq;
using Melvovex;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;

namespace G3DTools.Sensor
{
    /// <summary>
    /// ターゲットを管理するクラスです。
    /// </summary>
    public static class TargetsManager
    {
        /// <summary>
        /// Once true, Initialize skips the sensor entirely; only Dispose sets it back to false.
        /// </summary>
        private static bool _isInitialized;
        /// <summary>
        /// Cached by Initialize and kept after Dispose; the queued actions and event handlers use
        /// this field rather than a fresh lookup.
        /// </summary>
        private static IBrasatecTargets _brasatecTargets;
        /// <summary>
        /// Also read by OnSearchCompleted, which calls EndSearch on it, and by CancelSearch.
        /// </summary>
        private static IBrasatecSearch _brasatecSearch;

        /// <summary>
        /// 現在の<see cref="ITarget"/>の情報です。
        /// </summary>
        /// <remarks>
        /// ターゲットが未初期化の場合は<c>null</c>を返します。
        /// </remarks>
        public static ITarget CurrentTarget { get; private set; }

        /// <summary>
        /// 現在の<see cref="ITarget"/>がプリズムの場合は<c><see langword="true"/></c>、異なる場合は<c><see langword="false"/></c>です。
        /// </summary>
        /// <remarks>
        /// ターゲットが未初期化の場合は<c><see langword="false"/></c>を返します。
        /// </remarks>
        public static bool IsPrism => (CurrentTarget != null && CurrentTarget.TargetType == TargetType.Prism);

        /// <summary>
        /// 現在の<see cref="ITarget"/>がオートロックオンの場合は<c><see langword="true"/></c>、異なる場合は<c><see langword="false"/></c>です。
        /// </summary>
        /// <remarks>
        /// ターゲットが未初期化の場合は<c><see langword="false"/></c>を返します。
        /// </remarks>
        public static bool IsAutoLockOn => (CurrentTarget != null && CurrentTarget.TargetType == TargetType.Prism && (CurrentTarget as IPrismAdvancedTarget).WorkingMode == WorkingMode.Autolock);

        /// <summary>
        /// 現在の<see cref="ITarget"/>がダイレクトレフレックスの場合は<c><see langword="true"/></c>、異なる場合は<c><see langword="false"/></c>です。
        /// </summary>
        /// <remarks>
        /// ターゲットが未初期化の場合は<c><see langword="false"/></c>を返します。
        /// </remarks>
        public static bool IsDirectReflex => (CurrentTarget != null && CurrentTarget.TargetType == TargetType.DirectReflex);

        /// <summary>
        /// 現在の<see cref="ITarget"/>がロックオン中の場合は<c><see langword="true"/></c>、異なる場合は<c><see langword="false"/></c>です。
        /// </summary>
        /// <remarks>
        /// ターゲットが未初期化の場合は<c><see langword="false"/></c>を返します。
        /// </remarks>
        public static bool IsLocked => (CurrentTarget != null && CurrentTarget.TargetType == TargetType.Prism && (CurrentTarget as IPrismAdvancedTarget).State == TargetState.Locked);

        /// <summary>
        /// ターゲットを初期化します。
        /// </summary>
        /// <returns>
        /// <c>true</c>はターゲットの初期化が成功。<c>false</c>はターゲットの初期化が失敗。
        /// </returns>
        public static bool Initialize()
        {
            // Once initialized, returns true at once without touching the sensor; before that it
            // retries on every call until search reports Ready or Completed.
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected || _isInitialized) { return _isInitialized; }
            try
            {
                // Fetched again on each attempt until initialization succeeds.
                _brasatecTargets = SensorManager.GetInterface<IBrasatecTargets>();
                if (_brasatecTargets != null)
                {
                    _brasatecTargets.TargetChanged += OnTargetChanged;
                }

                _brasatecSearch = SensorManager.GetInterface<IBrasatecSearch>();
                // Initialization counts as done only when search exists and reports Ready or
                // Completed; the targets interface alone is not enough.
                if (_brasatecSearch != null && _brasatecSearch.SearchState is SearchState.Ready or SearchState.Completed)
                {
                    // Only this line makes initialization stick; later calls then return true
                    // before any lookup.
                    _isInitialized = true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
            // False when the search interface is missing, when search is Busy or in any state
            // other than Ready or Completed, or when a lookup threw.
            return _isInitialized;
        }

        /// <summary>
        /// イベント <see cref="TargetChangedEventArgs.Target"/> にダイレクトレフレックスのインスタンスをセットします。
        /// </summary>
        /// <param name="useLaserPointer">レーザーポインタを使用するか</param>
        /// <returns>
        /// <c>true</c>はダイレクトレフレックスのインスタンスの生成開始が成功。<c>false</c>はダイレクトレフレックスのインスタンスの生成開始が失敗。
        /// </returns>
        public static bool SetDirectReflexTarget(bool useLaserPointer)
        {
            // Every setter goes through Initialize, so the cached interfaces are filled before
            // they are used below.
            if (!Initialize()) { return false; }
            try
            {
                // A target is created only for types the sensor lists as supported; otherwise the
                // method returns false without queuing.
                if (_brasatecTargets != null && _brasatecTargets.ListSupportedTargetTypes().Contains(TargetType.DirectReflex))
                {
                    var target = _brasatecTargets.CreateTarget(TargetType.DirectReflex) as IDirectReflexTarget;
                    // The laser choice is applied only when the target reports laser support;
                    // otherwise useLaserPointer is ignored and the call still returns true.
                    if (target.IsLaserSupported) { target.UseLaserPointer = useLaserPointer; }
                    // Queued with false, and no path here calls SensorManager.CompleteCommand,
                    // unlike the search and the turns, which are queued with true.
                    SensorManager.EnqueueCommand(state =>
                    {
                        try
                        {
                            Logger.Info($"SetTarget() : Target=[{TargetType.DirectReflex}]");
                            _brasatecTargets.SetTarget(target);
                        }
                        catch (Exception ex) { SensorManager.ErrorExt(ex, "SetTarget()"); }
                    }, false);
                    // True means the command was queued; CurrentTarget changes only later, in
                    // OnTargetChanged.
                    return true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
            return false;
        }

        /// <summary>
        /// イベント <see cref="TargetChangedEventArgs.Target"/> にプリズムのインスタンスをセットします。
        /// </summary>
        /// <param name="workingMode">プリズムのモード</param>
        /// <returns>
        /// <c>true</c>はプリズムのインスタンスの生成開始が成功。<c>false</c>はプリズムのインスタンスの生成開始が失敗。
        /// </returns>
        public static bool SetPrismTarget(WorkingMode workingMode)
        {
            if (!Initialize()) { return false; }
            try
            {
                if (_brasatecTargets != null && _brasatecTargets.ListSupportedTargetTypes().Contains(TargetType.Prism))
                {
                    var target = _brasatecTargets.CreateTarget(TargetType.Prism) as IPrismAdvancedTarget;
                    // The working mode is set before queuing, so the queued action sends a fully
                    // configured target. IsAutoLockOn reads this mode back once the sensor reports
                    // the target.
                    target.WorkingMode = workingMode;
                    SensorManager.EnqueueCommand(state =>
                    {
                        try
                        {
                            Logger.Info($"SetTarget() : Target=[{TargetType.Prism}], WorkingMode=[{workingMode}]");
                            _brasatecTargets.SetTarget(target);
                        }
                        catch (Exception ex) { SensorManager.ErrorExt(ex, "SetTarget()"); }
                    }, false);
                    return true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
            return false;
        }

        /// <summary>
        /// ロックオン時に追跡し続ける最大保持時間をセットします。
        /// </summary>
        /// <param name="value">保持時間。</param>
        /// <returns>
        /// <c><see langword="true"/></c>はロックオン時に追跡し続ける最大保持時間のセットが成功。
        /// <c><see langword="false"/></c>はロックオン時に追跡し続ける最大保持時間のセットが失敗。
        /// </returns>
        public static bool SetLostTargetFollowTime(double value)
        {
            if (!Initialize()) { return false; }
            try
            {
                // Unlike the targets and search interfaces, this one is looked up on every call
                // rather than cached.
                var brasatecTargetAiming = SensorManager.GetInterface<IBrasatecTargetAimingBeta>();
                if (brasatecTargetAiming != null)
                {
                    // The value is passed through unchanged; no range check is done here.
                    var parameter = (ITargetAimingParameterLostTargetFollowTime)brasatecTargetAiming.CreateParameter(TargetAimingParameterType.LostTargetFollowTime);
                    parameter.LostTargetFollowTime = value;
                    SensorManager.EnqueueCommand(state =>
                    {
                        try
                        {
                            Logger.Info($"SetTargetAimingParameter() : FollowTime=[{value}]");
                            brasatecTargetAiming.SetTargetAimingParameter(parameter);
                        }
                        catch (Exception ex) { SensorManager.ErrorExt(ex, "SetTargetAimingParameter()"); }
                    }, false);
                    return true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
            return false;
        }

        /// <summary>
        /// ターゲットを探索します。
        /// </summary>
        /// <param name="ha">探索を始める水平角(Radian)。</param>
        /// <param name="va">探索を始める鉛直角(Radian)。</param>
        /// <returns>
        /// <c>true</c>はターゲットの探索開始が成功。<c>false</c>はターゲットの探索開始が失敗。
        /// </returns>
        public static bool StartSearch(double ha, double va)
        {
            if (!Initialize()) { return false; }
            try
            {
                // Search must be idle, meaning Ready or Completed; a Busy search makes StartSearch
                // return false without queuing.
                if (_brasatecSearch != null && _brasatecSearch.SearchState is SearchState.Ready or SearchState.Completed)
                {
                    var parameter = (ISearchParameterRelativeAngles)_brasatecSearch.CreateParameter(SearchParameterType.RelativeAngles);
                    // Clamped into the parameter's range. For example, with a maximum of 0.5 and a
                    // minimum of -0.5, ha 0.8 becomes 0.5, ha -1.0 becomes -0.5, and ha 0.2 stays
                    // 0.2.
                    parameter.HorizontalAngle = ha > parameter.HorizontalAngleMaximum ? parameter.HorizontalAngleMaximum : ha < parameter.HorizontalAngleMinimum ? parameter.HorizontalAngleMinimum : ha;
                    // Same clamping rule, using the vertical limits.
                    parameter.VerticalAngle = va > parameter.VerticalAngleMaximum ? parameter.VerticalAngleMaximum : va < parameter.VerticalAngleMinimum ? parameter.VerticalAngleMinimum : va;
                    SensorManager.EnqueueCommand(state =>
                    {
                        try
                        {
                            // The log shows the caller's unclamped ha and va, not the values
                            // placed in the parameter.
                            Logger.Info($"BeginSearch() : Angle=[{ha},{va}]");
                            // Subscribed only when the command runs, and removed in
                            // OnSearchCompleted's finally.
                            _brasatecSearch.SearchStateChanged += OnSearchStateChanged;
                            // No async state is passed, because OnSearchCompleted uses the cached
                            // _brasatecSearch field. If BeginSearch throws, the catch sends the
                            // error message and completes the command itself.
                            _brasatecSearch.BeginSearch(parameter, OnSearchCompleted, null);
                        }
                        catch (Exception ex) { SensorManager.ErrorExt(ex, "BeginSearch()"); App.SendMessage("@_ERR0020"); SensorManager.CompleteCommand(); }
                    }, true);
                    return true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
            return false;
        }

        /// <summary>
        /// ターゲットの探索を取消します。
        /// </summary>
        /// <returns>
        /// <c>true</c>はターゲットの探索の取消が成功。<c>false</c>はターゲットの探索の取消が失敗。
        /// </returns>
        /// <remarks>
        /// ターゲットの探索が成功（<see cref="SearchState.Completed"/>）に終了している場合は実行しません。
        /// </remarks>
        public static bool CancelSearch()
        {
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) { return false; }
            try
            {
                // Only a Busy search is cancelled; Ready, Completed or a null interface return
                // false without queuing.
                if (_brasatecSearch != null && _brasatecSearch.SearchState == SearchState.Busy)
                {
                    // Goes through EnqueueCancelCommand rather than EnqueueCommand. The search's
                    // own end then arrives in OnSearchCompleted as a cancellation.
                    SensorManager.EnqueueCancelCommand(state =>
                    {
                        try
                        {
                            Logger.Info("CancelSearch()");
                            _brasatecSearch.CancelSearch();
                        }
                        catch (Exception ex) { SensorManager.ErrorExt(ex, "CancelSearch()"); }
                    });
                    return true;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
            return false;
        }

        /// <summary>
        /// ターゲットの後処理を行います。
        /// </summary>
        /// <remarks>
        /// 通信が確立している場合は <seealso cref="SensorManager.Disconnect()"/> を呼ぶ前に<see cref="TargetsManager.Dispose()"/>を呼んでください。
        /// </remarks>
        public static void Dispose()
        {
            // Reset before the guards, so even when disconnected, the next Initialize fetches the
            // interfaces again.
            _isInitialized = false;
            if (!SensorManager.IsValidSensor || !ConnectionManager.IsConnected) { return; }
            // Does nothing when the reported state is Disconnected.
            if (SensorManager.ConnectionState == Brimeto.Brasatec.Connection.ConnectionState.Disconnected) { return; }

            // Cancel is tried before unsubscribing, and it queues something only when search is
            // Busy.
            CancelSearch();
            try
            {
                if (_brasatecTargets != null)
                {
                    _brasatecTargets.TargetChanged -= OnTargetChanged;
                }
            }
            catch (Exception ex) { SensorManager.ErrorExt(ex); }
        }

        private static void OnSearchStateChanged(object sender, SearchStateChangedEventArgs e)
        {
            Logger.Info($"SearchState : {e.SearchState}");
        }

        private static void OnSearchCompleted(IAsyncResult ar)
        {
            try
            {
                _brasatecSearch.EndSearch(ar);
                Logger.Info("EndSearch()");
            }
            catch (Exception ex)
            {
                // Cancellation is recognised by the sensor library's OperationCanceledException
                // type, not System.OperationCanceledException. It is logged as a warning with its
                // own message and takes the cancel message path instead of the error path.
                if (ex is Brimeto.Brasatec.OperationCanceledException)
                {
                    Logger.Warning(ex.Message);
                    Logger.Info("EndSearch()");
                    App.SendMessage("@_STS008");
                }
                else
                {
                    SensorManager.ErrorExt(ex, "EndSearch()");
                    App.SendMessage("@_ERR0020");
                }
            }
            finally
            {
                // Runs on every outcome and matches the subscription made when the search started.
                // After it, the command that StartSearch queued with true is released.
                _brasatecSearch.SearchStateChanged -= OnSearchStateChanged;
                SensorManager.CompleteCommand();
            }
        }

        private static void OnTargetChanged(object sender, TargetChangedEventArgs e)
        {
            // Any target that is not an IPrismAdvancedTarget, including null, is logged as
            // DirectReflex.
            if (e.Target is IPrismAdvancedTarget prismTarget)
            {
                Logger.Info($"Target : Type=[{nameof(TargetType.Prism)}], Working=[{prismTarget.WorkingMode}], State=[{prismTarget.State}]");
            }
            else
            {
                Logger.Info($"Target : Type=[{nameof(TargetType.DirectReflex)}]");
            }
            // The only place CurrentTarget is set, so IsPrism, IsLocked and the other properties
            // follow sensor events.
            CurrentTarget = e.Target;

            // Passed on after CurrentTarget is updated, so SensorDataManager receives the same
            // object those properties read.
            SensorDataManager.SetTarget(CurrentTarget);
        }
    }
}
