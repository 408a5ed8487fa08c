using MessageDefine;
using System;

namespace G3DTools
{
  /// <summary>
  /// NCL を制御するためのクラス。
  /// </summary>
  public static class SensorControlManager
  {
    /// <summary>
    /// トラッキング限界値を通知するハンドラを追加、取得する。
    /// </summary>
    public static Action<double, double> NotifyTiltValue;
    /// <summary>
    /// トラッキング限界値を通知するハンドラを追加、取得する。
    /// </summary>
    public static Action<em_TiltState> NotifyTiltState;

    /// <summary>
    /// This handler is meant to be assigned by the consumer of camera frames. Unlike
    /// NotifyTiltValue and NotifyTiltState it is a property, but it is still a single replaceable
    /// delegate.
    /// </summary>
    public static Action<VisionStreamData> NotifyVisionStreamData { get; set; }

    /// <summary>
    /// 自動追尾を開始する。
    /// </summary>
    public static bool StartTracking() => SendControlMessage(MessageCode.StartTracking);

    /// <summary>
    /// 自動追尾を停止する。
    /// </summary>
    public static bool StopTracking() => SendControlMessage(MessageCode.StopTracking);

    /// <summary>
    /// 追尾中かどうかの状態を取得する。
    /// </summary>
    public static bool IsTracking() => SendGetDataMessage<bool>(MessageCode.IsTracking);

    /// <summary>
    /// 測距を開始する。
    /// </summary>
    public static bool StartMeasurement() => SendControlMessage(MessageCode.StartMeasurement);

    /// <summary>
    /// 測距をキャンセルする。
    /// </summary>
    public static bool CancelMeasurement() => SendControlMessage(MessageCode.CancelMeasurement);

    /// <summary>
    /// 測距中かどうかの状態を取得する。
    /// </summary>
    public static bool IsMeasuring() => SendGetDataMessage<bool>(MessageCode.IsMeasuring);

    /// <summary>
    /// フォーカス調整が有効かどうかを取得する。
    /// </summary>
    public static bool IsEnableFocus() => SendGetDataMessage<bool>(MessageCode.IsEnableFocus);

    /// <summary>
    /// フォーカス調整を自動に切り替える。
    /// </summary>
    public static bool ChangeFocusToAuto() => SendControlMessage(MessageCode.ChangeFocusToAuto);

    /// <summary>
    /// フォーカス調整をマニュアルに切り替える。
    /// </summary>
    public static bool ChangeFocusToManual() => SendControlMessage(MessageCode.ChangeFocusToManual);

    /// <summary>
    /// フォーカスの距離を設定する。
    /// </summary>
    /// <param name="distance">フォーカス距離 (m)</param>
    public static bool SetFocusDistance(double distance) => SendControlMessage(MessageCode.SetFocusDistance, distance);

    /// <summary>
    /// プリズム自動探索をキャンセルする。
    /// </summary>
    public static bool CancelSearch() => SendControlMessage(MessageCode.CancelSearch);

    /// <summary>
    /// ターゲットがプリズムかどうかを取得する。
    /// </summary>
    public static bool IsPrismTarget() => SendGetDataMessage<bool>(MessageCode.IsPrismTarget);

    /// <summary>
    /// 自動追尾が有効かどうかを取得する。
    /// </summary>
    public static bool IsAutoLockOn() => SendGetDataMessage<bool>(MessageCode.IsAutoLockOn);

    /// <summary>
    /// プリズムターゲットを設定する。
    /// </summary>
    /// <param name="isAutoLockOn">自動追尾を有効にするかどうか</param>
    public static bool SetPrismTarget(bool isAutoLockOn)
    {
      // The local IsPrism flag is set before the request is sent and stays set even when the send
      // fails, so it may not match the instrument's actual target.
      SensorDataManager.IsPrism = true;
      return SendControlMessage(isAutoLockOn ? MessageCode.ChangeTargetPrismAutoLockOn : MessageCode.ChangeTargetPrism);
    }


    /// <summary>
    /// ダイレクトリフレクトをターゲットを設定する。
    /// </summary>
    /// <param name="useLaserPointer">レーザーポインタを使用するかどうか</param>
    public static bool SetDirectReflexTarget(bool useLaserPointer)
    {
      // As with the prism case, IsPrism is cleared before sending and is not restored if the
      // request fails.
      SensorDataManager.IsPrism = false;
      return SendControlMessage(MessageCode.ChangeTargetReflector, useLaserPointer);
    }

    /// <summary>
    /// プリズムの自動探索を開始する。
    /// </summary>
    /// <param name="ha">方位角</param>
    /// <param name="va">高度角</param>
    public static bool StartSearch(double ha, double va) => SendControlMessage(MessageCode.StartSearch, new double[2] { ha, va });

    /// <summary>
    /// 天顔を切り替える。
    /// </summary>
    public static bool ChangeFace() => SendControlMessage(MessageCode.ChangeFace);

    /// <summary>
    /// 方位角を設定する。
    /// </summary>
    /// <param name="ha">方位角</param>
    public static bool TurnToHorizontal(double ha) => SendControlMessage(MessageCode.TurnToHorizontal, ha);

    /// <summary>
    /// 天頂角を設定する。
    /// </summary>
    /// <param name="va">高度角</param>
    public static bool TurnToVertical(double va) => SendControlMessage(MessageCode.TurnToVertical, va);

    /// <summary>
    /// 自身の座標系における方位角と高度角を設定する。
    /// </summary>
    /// <param name="ha">方位角</param>
    /// <param name="va">高度角</param>
    public static bool TurnToAngles(double ha, double va) => SendControlMessage(MessageCode.TurnToAngles, new double[2] { ha, va });

    /// <summary>
    /// 全体映像の内の指定座標から相対的な方位角、高度角を取得し、そちらを向く。
    /// </summary>
    /// <param name="left">左エッジからのピクセル</param>
    /// <param name="top">上エッジからのピクセル</param>
    public static bool TurnToPixel(double left, double top) => SendControlMessage(MessageCode.TurnToPixel, new double[2] { left, top });

    /// <summary>
    /// 旋回の状態を取得する。
    /// </summary>
    public static em_TurnToState GetTurnToState() => SendGetDataMessage<em_TurnToState>(MessageCode.GetTurnToState);

    /// <summary>
    /// スティック動作を開始する。
    /// </summary>
    /// <param name="speed">速度</param>
    public static bool StartJoystickUp(double speed) => SendControlMessage(MessageCode.StartJoystickUp, speed);

    /// <summary>
    /// スティック動作を開始する。
    /// </summary>
    /// <param name="speed">速度</param>
    public static bool StartJoystickDown(double speed) => SendControlMessage(MessageCode.StartJoystickDown, speed);

    /// <summary>
    /// スティック動作を開始する。
    /// </summary>
    /// <param name="speed">速度</param>
    public static bool StartJoystickLeft(double speed) => SendControlMessage(MessageCode.StartJoystickLeft, speed);

    /// <summary>
    /// スティック動作を開始する。
    /// </summary>
    /// <param name="speed">速度</param>
    public static bool StartJoystickRight(double speed) => SendControlMessage(MessageCode.StartJoystickRight, speed);

    /// <summary>
    /// スティック動作を停止する。
    /// </summary>
    public static bool StopJoystick() => SendControlMessage(MessageCode.StopJoystick);

    /// <summary>
    /// 方位角の最大速度を取得する。
    /// </summary>
    public static double GetTrackSpeedMaximum() => SendGetDataMessage<double>(MessageCode.GetTrackSpeedMaximum);

    /// <summary>
    /// 振り向きの状態を取得する。
    /// </summary>
    public static em_TurningState GetTurningState() => SendGetDataMessage<em_TurningState>(MessageCode.GetTurningState);

    /// <summary>
    /// 方位角を設定する。
    /// </summary>
    /// <param name="ha">方位角</param>
    public static bool SetHorizontalAngle(double ha) => SendControlMessage(MessageCode.SetHorizontalAngle, ha);

    /// <summary>
    /// LostTarget時の保持時間を設定する。
    /// </summary>
    /// <param name="time">保持時間 (秒)</param>
    public static bool SetLostTargetFollowTime(double time) => SendControlMessage(MessageCode.SetLostTargetFollowTime, time);

    /// <summary>
    /// ターゲットライトを消灯する。
    /// </summary>
    public static bool LightOff() => SendControlMessage(MessageCode.LightOff);

    /// <summary>
    /// ターゲットライトを点灯する。
    /// </summary>
    public static bool LightOn() => SendControlMessage(MessageCode.LightOn);

    /// <summary>
    /// ターゲットライトを点滅する。
    /// </summary>
    public static bool LightFlash() => SendControlMessage(MessageCode.LightFlash);

    /// <summary>
    /// ライトが点滅か確認する。
    /// </summary>
    public static bool IsLightFlash() => SendGetDataMessage<bool>(MessageCode.IsLightFlash);

    /// <summary>
    /// ライトが点灯か確認する。
    /// </summary>
    public static bool IsLightOn() => SendGetDataMessage<bool>(MessageCode.IsLightOn);

    /// <summary>
    /// 外部バッテリが接続されているかどうか調べる。
    /// </summary>
    public static bool IsExternalBattery() => SendGetDataMessage<bool>(MessageCode.IsExternalBattery);

    /// <summary>
    /// 内部バッテリの残量を 0 ～ 100 で取得する。
    /// </summary>
    public static int GetInternalBatteryLevel() => SendGetDataMessage<int>(MessageCode.GetInternalBatteryLevel);

    /// <summary>
    /// 名称を取得する。
    /// </summary>
    public static string GetName() => SendGetDataMessage<string>(MessageCode.GetName);

    /// <summary>
    /// 型式名を取得する。
    /// </summary>
    public static string GetModel() => SendGetDataMessage<string>(MessageCode.GetModel);

    /// <summary>
    /// 製造番号を取得する。
    /// </summary>
    public static string GetSerialNumber() => SendGetDataMessage<string>(MessageCode.GetSerialNumber);

    /// <summary>
    /// ソフトウェアバージョンを取得する。
    /// </summary>
    public static string GetFwNumber() => SendGetDataMessage<string>(MessageCode.GetFwNumber);

    /// <summary>
    /// 気圧を取得する。
    /// </summary>
    public static double GetPressure() => SendGetDataMessage<double>(MessageCode.GetPressure);

    /// <summary>
    /// 映像のストリーミング（送受信）を開始する。
    /// </summary>
    public static bool StartPlummetVideo() => SendVisionMessage(MessageCode.PlummetVideo);

    /// <summary>
    /// 映像のストリーミング（送受信）を開始する。
    /// </summary>
    public static bool StartDefaultVideo(int zoom) => SendVisionMessage(MessageCode.DefaultVideo, zoom);

    /// <summary>
    /// Zoom レベルを変更する。
    /// </summary>
    public static bool ChangeZoom(int zoom) => SendVisionMessage(MessageCode.ChangeZoom, zoom);

    /// <summary>
    /// 画面の明るさを変更する。
    /// </summary>
    public static bool ChangeBrightness(int brightness) => SendVisionMessage(MessageCode.ChangeBrightness, brightness);

    /// <summary>
    /// 画面の鮮鋭度を変更する。
    /// </summary>
    public static bool ChangeSharpness(int sharpness) => SendVisionMessage(MessageCode.ChangeSharpness, sharpness);

    /// <summary>
    /// 画面のホワイトバランスを変更する。
    /// </summary>
    public static bool ChangeWhiteBalance(em_WhiteBalanceType whiteBalance) => SendVisionMessage(MessageCode.ChangeWhiteBalance, whiteBalance);

    /// <summary>
    /// Zoom レベルを取得する。
    /// </summary>
    public static int GetZoomLevel() => SendGetDataMessage<int>(MessageCode.GetZoomLevel);

    /// <summary>
    /// 画面の明るさを取得する。
    /// </summary>
    public static int GetBrightness() => SendGetDataMessage<int>(MessageCode.GetBrightness);

    /// <summary>
    /// 画面の鮮鋭度を取得する。
    /// </summary>
    public static int GetSharpness() => SendGetDataMessage<int>(MessageCode.GetSharpness);

    /// <summary>
    /// 画面のホワイトバランスを取得する。
    /// </summary>
    public static em_WhiteBalanceType GetWhiteBalance() => SendGetDataMessage<em_WhiteBalanceType>(MessageCode.GetWhiteBalance);

    /// <summary>
    /// 最大 Zoom レベルを取得する。
    /// </summary>
    public static int GetMaxZoomLevel() => SendGetDataMessage<int>(MessageCode.GetMaxZoomLevel);

    /// <summary>
    /// 最小 Zoom レベルを取得する。
    /// </summary>
    public static int GetMinZoomLevel() => SendGetDataMessage<int>(MessageCode.GetMinZoomLevel);

    /// <summary>
    /// PAN位置が天頂面かどうかを取得する。
    /// </summary>
    public static bool IsFlipped() => SendGetDataMessage<bool>(MessageCode.IsFacePosition);

    /// <summary>
    /// 追尾対象の現在の距離を取得する。
    /// </summary>
    public static double GetDistance() => SendGetDataMessage<double>(MessageCode.GetDistance);

    /// <summary>
    /// 水平画角を取得する。
    /// </summary>
    public static double GetHorizontalFieldOfView() => SendGetDataMessage<double>(MessageCode.GetHorizontalFieldOfView);

    /// <summary>
    /// 垂直画角を取得する。
    /// </summary>
    public static double GetVerticalFieldOfView() => SendGetDataMessage<double>(MessageCode.GetVerticalFieldOfView);

    /// <summary>
    /// 視準線補正が有効になっているかどうかを取得する。
    /// </summary>
    public static bool IsEnabledCompensator() => SendGetDataMessage<bool>(MessageCode.IsEnabledCompensator);

    /// <summary>
    /// 視準線補正を有効にする。
    /// </summary>
    public static bool EnableCompensator() => SendControlMessage(MessageCode.EnableCompensator);

    /// <summary>
    /// 視準線補正を無効にする。
    /// </summary>
    public static bool DisableCompensator() => SendControlMessage(MessageCode.DisableCompensator);

    /// <summary>
    /// 視準線補正の状態を取得する。
    /// </summary>
    public static em_TiltState GetTiltState() => SendGetDataMessage<em_TiltState>(MessageCode.GetTiltState);

    /// <summary>
    /// 無線LAN接続の確立途中かどうか
    /// </summary>
    public static bool IsConnecting() => SendGetDataMessage<bool>(MessageCode.IsConnecting);

    /// <summary>
    /// 無線LAN接続が確立できているかどうか
    /// </summary>
    public static bool IsConnected() => SendGetDataMessage<bool>(MessageCode.IsConnected);

    /// <summary>
    /// 有線での接続が可能な状態かどうか
    /// </summary>
    public static bool CanCableConnect() => SendGetDataMessage<bool>(MessageCode.CanCableConnect);

    /// <summary>
    /// 無線LAN接続の確立を始める
    /// </summary>
    public static bool Connect(string ssid) => SendControlMessage(MessageCode.Connect, ssid);

    /// <summary>
    /// 有線での接続を始める
    /// </summary>
    public static bool CableConnect() => SendControlMessage(MessageCode.CableConnect);

    /// <summary>
    /// 無線LAN接続の確立中止
    /// </summary>
    public static bool CancelConnect() => SendControlMessage(MessageCode.CancelConnect);

    /// <summary>
    /// 無線LANの切断
    /// </summary>
    public static bool Disconnect() => SendControlMessage(MessageCode.Disconnect);

    /// <summary>
    /// つなげることができるSSIDの一覧を探索する
    /// </summary>
    public static string[] SearchAvailableNetworks() => SendGetDataMessage<string[]>(MessageCode.SearchAvailableNetworks);

    /// <summary>
    /// 等倍アングルの使用/非使用を設定する
    /// </summary>
    public static bool EnableIdleAngles(bool enable) => SendControlMessage(MessageCode.EnableIdleAngles, enable);

    /// <summary>
    /// Every control call goes through here. It succeeds only when a response arrives and its
    /// Status is zero, so a missing response and any nonzero status both map to false and the
    /// caller cannot tell them apart.
    /// </summary>
    private static bool SendControlMessage(MessageCode code, object data = null)
    {
      var res = App.SendCoreRequest(code, data);
      return res != null && res.Status == 0L;
    }

    /// <summary>
    /// This path matches SendControlMessage but goes through the vision channel. The video start,
    /// zoom and image-setting calls go this way, while the matching getters read through the core
    /// channel in SendGetDataMessage.
    /// </summary>
    private static bool SendVisionMessage(MessageCode code, object data = null)
    {
      var res = App.SendVisionRequest(code, data);
      return res != null && res.Status == 0L;
    }

    /// <summary>
    /// Every getter goes through here. On no response, a nonzero status or null Data it returns
    /// default(T): false for bool, 0 for int and double, the zero value of an enum, and null for
    /// string or array. A failed read therefore looks the same as a real false or 0.
    /// </summary>
    private static T SendGetDataMessage<T>(MessageCode code)
    {
      // Getters never send a payload, so each query is identified by its code alone.
      var res = App.SendCoreRequest(code, null);
      if (res == null || res.Status != 0L || res.Data == null)
      {
        return default(T);
      }
      return res.GetDataAs<T>();
    }
  }
}
