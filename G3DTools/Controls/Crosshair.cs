/*
 * Draws a fixed 280 by 280 crosshair on this canvas from an ellipse, a small centre cross and six
 * outer arm lines. IsFlip and the three integer properties go through AppearanceChangedCallback to
 * InternalUpdateAppearance, which recomputes thickness, size and coordinates. IsLocked and IsPrism
 * go through CrosshairStateChangedCallback to InternalUpdateCrosshair, which only recolours the
 * shapes. The integer settings act as levels: 0 is the largest or thickest, 1 is the middle, and
 * any other value is the smallest or thinnest. The constructor builds the shapes once and runs the
 * geometry update; after that, only the callbacks change them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace G3DTools.Controls
{
    /// <summary>
    /// Crosshair のアプリケーション表示を制御するコンポーネントです。
    /// </summary>
    public class Crosshair : Canvas
    {
        #region フィールド

        /// <summary>
        /// The shapes are created once in the constructor. The update methods change their stroke,
        /// thickness, size and coordinates but never replace them.
        /// </summary>
        private Ellipse _ellipse;
        private Line _lineCenterCross1;
        private Line _lineCenterCross2;
        /// <summary>
        /// Top and Left are single lines. Right and Bottom are each drawn as a pair (1 and 2),
        /// offset to either side of the centre axis by the line thickness. With IsFlip false, the
        /// doubled arms therefore point right and down.
        /// </summary>
        private Line _lineTop;
        private Line _lineRight1;
        private Line _lineRight2;
        private Line _lineLeft;
        private Line _lineBottom1;
        private Line _lineBottom2;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// このアプリケーションにおいて Crosshair の外側の線を反転表示するかどうかを示す値を指定・取得します。
        /// </summary>
        public bool IsFlip
        {
            get { return (bool)GetValue(IsFlipProperty); }
            set { SetValue(IsFlipProperty, value); }
        }

        /// <summary>
        /// このアプリケーションにおいて Crosshair のロック状態を示す値を指定・取得します。
        /// </summary>
        public bool IsLocked
        {
            get { return (bool)GetValue(IsLockedProperty); }
            set { SetValue(IsLockedProperty, value); }
        }

        /// <summary>
        /// このアプリケーションにおいて Crosshair の色プリズムタイプを示す値を指定・取得します。
        /// </summary>
        public bool IsPrism
        {
            get { return (bool)GetValue(IsPrismProperty); }
            set { SetValue(IsPrismProperty, value); }
        }

        /// <summary>
        /// このアプリケーションにおいて Crosshair の太さを示す値を指定・取得します。
        /// </summary>
        public int CrosshairWeight
        {
            get { return (int)GetValue(CrosshairWeightProperty); }
            set { SetValue(CrosshairWeightProperty, value); }
        }

        /// <summary>
        /// このアプリケーションにおいて Crosshair のサイズを示す値を指定・取得します。
        /// </summary>
        public int CrosshairSize
        {
            get { return (int)GetValue(CrosshairSizeProperty); }
            set { SetValue(CrosshairSizeProperty, value); }
        }

        /// <summary>
        /// このアプリケーションにおいて Crosshair の長さを示す値を指定・取得します。
        /// </summary>
        public int CrosshairLength
        {
            get { return (int)GetValue(CrosshairLengthProperty); }
            set { SetValue(CrosshairLengthProperty, value); }
        }

        #endregion プロパティ

        #region 宣言

        /// <summary>
        /// IsFlip 依存関係プロパティです。
        /// IsFlip 本体は、このプロパティの CLR プロパティ ラッパーを使用して、設定および取得してください。
        /// </summary>
        public static readonly DependencyProperty IsFlipProperty = DependencyProperty.Register("IsFlip", typeof(bool), typeof(Crosshair),
            new PropertyMetadata(false, new PropertyChangedCallback(AppearanceChangedCallback)));

        /// <summary>
        /// IsLocked 依存関係プロパティです。
        /// IsLocked 本体は、このプロパティの CLR プロパティ ラッパーを使用して、設定および取得してください。
        /// </summary>
        public static readonly DependencyProperty IsLockedProperty = DependencyProperty.Register("IsLocked", typeof(bool), typeof(Crosshair),
            new PropertyMetadata(false, new PropertyChangedCallback(CrosshairStateChangedCallback)));

        /// <summary>
        /// IsPrism 依存関係プロパティです。
        /// IsPrism 本体は、このプロパティの CLR プロパティ ラッパーを使用して、設定および取得してください。
        /// </summary>
        public static readonly DependencyProperty IsPrismProperty = DependencyProperty.Register("IsPrism", typeof(bool), typeof(Crosshair),
            new PropertyMetadata(true, new PropertyChangedCallback(CrosshairStateChangedCallback)));

        /// <summary>
        /// CrosshairWeight 依存関係プロパティです。
        /// CrosshairWeight 本体は、このプロパティの CLR プロパティ ラッパーを使用して、設定および取得してください。
        /// </summary>
        public static readonly DependencyProperty CrosshairWeightProperty = DependencyProperty.Register("CrosshairWeight", typeof(int), typeof(Crosshair),
            new PropertyMetadata(0, new PropertyChangedCallback(AppearanceChangedCallback)));

        /// <summary>
        /// CrosshairSize 依存関係プロパティです。
        /// CrosshairSize 本体は、このプロパティの CLR プロパティ ラッパーを使用して、設定および取得してください。
        /// </summary>
        public static readonly DependencyProperty CrosshairSizeProperty = DependencyProperty.Register("CrosshairSize", typeof(int), typeof(Crosshair),
            new PropertyMetadata(0, new PropertyChangedCallback(AppearanceChangedCallback)));

        /// <summary>
        /// CrosshairLength 依存関係プロパティです。
        /// CrosshairLength 本体は、このプロパティの CLR プロパティ ラッパーを使用して、設定および取得してください。
        /// </summary>
        public static readonly DependencyProperty CrosshairLengthProperty = DependencyProperty.Register("CrosshairLength", typeof(int), typeof(Crosshair),
            new PropertyMetadata(0, new PropertyChangedCallback(AppearanceChangedCallback)));

        #endregion 宣言

        #region 初期設定

        /// <summary>
        /// Crosshair アプリケーションのインスタンスを生成するコンストラクタです。
        /// </summary>
        public Crosshair()
        {
            // With snapping off, shapes keep the fractional coordinates computed later, such as
            // arm ends at 132.5 and 147.5, instead of being aligned to device pixels.
            SnapsToDevicePixels = false;

            // This must match the 280 in InternalUpdateAppearance, which sets Width and Height
            // again. Arm and ellipse positions are computed from DEF_SIZE, while the centre cross
            // uses Width / 2.
            double DEF_SIZE = 280;
            Width = DEF_SIZE;
            Height = DEF_SIZE;

            // Ellipse ----------
            _ellipse = new Ellipse {
                Stroke = Brushes.White
            };
            // Children paint in the order they are added, so the centre cross and arms draw over
            // the ellipse ring where they overlap.
            Children.Add(_ellipse);

            // CenterCross Line ----------
            _lineCenterCross1 = new Line {
                Stroke = Brushes.White
            };
            Children.Add(_lineCenterCross1);

            // Every stroke starts white, which is the colour InternalUpdateCrosshair picks for the
            // default state (IsPrism true, IsLocked false). That method is not called here, so the
            // initial colour has to agree with it by hand.
            _lineCenterCross2 = new Line {
                Stroke = Brushes.White
            };
            Children.Add(_lineCenterCross2);

            // Out Line ----------
            _lineTop = new Line {
                Stroke = Brushes.White
            };
            Children.Add(_lineTop);

            // Right1 sits above the horizontal centre line and Right2 below it; Bottom1 and
            // Bottom2 likewise sit left and right of the vertical centre line.
            _lineRight1 = new Line {
                Stroke = Brushes.White
            };
            Children.Add(_lineRight1);

            _lineRight2 = new Line {
                Stroke = Brushes.White
            };
            Children.Add(_lineRight2);

            _lineLeft = new Line {
                Stroke = Brushes.White
            };
            Children.Add(_lineLeft);

            _lineBottom1 = new Line {
                Stroke = Brushes.White
            };
            Children.Add(_lineBottom1);

            _lineBottom2 = new Line {
                Stroke = Brushes.White
            };
            Children.Add(_lineBottom2);

            // Property-changed callbacks do not run for default values, so the default geometry is
            // applied here: all levels 0 and IsFlip false give an ellipse 220 wide at offset 30,
            // arms 132.5 long and a line thickness of 3.
            InternalUpdateAppearance();
            SnapsToDevicePixels = false;
            // A fully transparent brush, rather than no background, makes the whole 280 by 280
            // area hit-testable, so pointer input between the lines still reaches this control.
            Background = new SolidColorBrush(Color.FromArgb(0, 0, 0, 0));
            // The disabled state is shown by dimming to 60 % opacity rather than hiding; enabling
            // the control restores full opacity.
            IsEnabledChanged += (s, e) => { Opacity = (bool)e.NewValue ? 1 : 0.6; };
        }
        #endregion 初期設定

        #region プロパティ変更時処理

        /// <summary>
        /// IsLocked 又は IsPrism 依存関係プロパティが正常に変更されたときに生じる InternalUpdateCrosshair 呼び出し処理です。
        /// </summary>
        /// <param name="d">プロパティが変更されたオブジェクトを表す DependencyObject 依存関係オブジェクト</param>
        /// <param name="e">イベントに関連付けられた状態情報と、イベント ハンドラーで処理できるイベント データ</param>
        private static void CrosshairStateChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback is registered only on Crosshair properties, so d is a Crosshair or a
            // subclass of it.
            Crosshair crosshair = (Crosshair)d;
            crosshair.InternalUpdateCrosshair();
        }

        /// <summary>
        /// IsFlip 又は外観に関する依存関係プロパティが正常に変更されたときに生じる InternalUpdateAppearance 呼び出し処理です。
        /// </summary>
        /// <param name="d">プロパティが変更されたオブジェクトを表す DependencyObject 依存関係オブジェクト</param>
        /// <param name="e">イベントに関連付けられた状態情報と、イベント ハンドラーで処理できるイベント データ</param>
        private static void AppearanceChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Any geometry-related change recomputes every shape, not only the one affected by the
            // changed property.
            Crosshair crosshair = (Crosshair)d;
            crosshair.InternalUpdateAppearance();
        }

        /// <summary>
        /// Crosshair の描画を更新する処理です。
        /// </summary>
        private void InternalUpdateCrosshair()
        {
            // The nested conditional reads as IsPrism ? (IsLocked ? Blue : White) : Orange.
            // IsLocked therefore matters only while IsPrism is true; with IsPrism false the
            // crosshair is orange whether it is locked or not.
            SolidColorBrush strokeColor = IsPrism ? IsLocked ? Brushes.Blue : Brushes.White : Brushes.Orange;

            // All nine shapes get the same brush, so the crosshair is always a single colour.
            _ellipse.Stroke = strokeColor;
            _lineCenterCross1.Stroke = strokeColor;
            _lineCenterCross2.Stroke = strokeColor;
            _lineTop.Stroke = strokeColor;
            _lineRight1.Stroke = strokeColor;
            _lineRight2.Stroke = strokeColor;
            _lineLeft.Stroke = strokeColor;
            _lineBottom1.Stroke = strokeColor;
            _lineBottom2.Stroke = strokeColor;
        }

        /// <summary>
        /// Crosshair の描画を更新する処理です。
        /// </summary>
        private void InternalUpdateAppearance()
        {
            // 140 (DEF_SIZE / 2) is the centre on both axes. The ellipse base diameter of 220 on
            // the next line leaves a 30-unit margin to each edge at size level 0.
            double DEF_SIZE = 280;

            // Width, Height の更新
            double ELLIPSE_SIZE = 220;

            // Setting the size before computing coordinates keeps Width / 2 equal to DEF_SIZE / 2
            // even if a caller resized the control, because the centre cross uses the former and
            // the arms use the latter.
            Height = DEF_SIZE;
            Width = DEF_SIZE;

            // StrokeThickness の更新
            _ellipse.StrokeThickness = GetCircleStrokeThickness();
            // The ellipse has its own thickness table (3.5, 2.5, 1.5), half a unit heavier at each
            // weight level than the line table (3, 2, 1).
            _lineCenterCross1.StrokeThickness = GetLineStrokeThickness();
            _lineCenterCross2.StrokeThickness = GetLineStrokeThickness();
            _lineTop.StrokeThickness = GetLineStrokeThickness();
            _lineLeft.StrokeThickness = GetLineStrokeThickness();
            _lineRight1.StrokeThickness = GetLineStrokeThickness();
            _lineRight2.StrokeThickness = GetLineStrokeThickness();
            _lineBottom1.StrokeThickness = GetLineStrokeThickness();
            _lineBottom2.StrokeThickness = GetLineStrokeThickness();

            // 十字線描画
            _lineCenterCross1.X1 = Width / 2;
            // The centre cross is a vertical and a horizontal segment, each 10 long, crossing at
            // (140, 140) and spanning 135 to 145. Its length does not follow CrosshairSize or
            // CrosshairLength.
            _lineCenterCross1.X2 = Width / 2;
            _lineCenterCross1.Y1 = Height / 2 - 5;
            _lineCenterCross1.Y2 = Height / 2 + 5;

            _lineCenterCross2.X1 = Width / 2 - 5;
            _lineCenterCross2.X2 = Width / 2 + 5;
            _lineCenterCross2.Y1 = Height / 2;
            _lineCenterCross2.Y2 = Height / 2;

            // 円を描画
            ELLIPSE_SIZE = GetCircleSize(ELLIPSE_SIZE);

            // GetCircleSize scales the 220 base diameter: level 1 gives 176 and any other non-zero
            // level gives 88.
            _ellipse.Height = ELLIPSE_SIZE;
            _ellipse.Width = ELLIPSE_SIZE;
            // The offset is (280 - diameter) / 2, for example 30 for 220, 52 for 176 and 96 for
            // 88, so the ellipse stays centred on (140, 140) at every size level.
            Canvas.SetLeft(_ellipse, (DEF_SIZE - ELLIPSE_SIZE) / 2);
            Canvas.SetTop(_ellipse, (DEF_SIZE - ELLIPSE_SIZE) / 2);

            // 線を描画
            double LINE_HEIGHT = GetLineLength(DEF_SIZE / 2 - 7.5);
            // Arms start 7.5 from the centre, leaving a 15-unit gap. TOP = 132.5 is where arms
            // pointing up or left end, and BOTTOM = 147.5 is where arms pointing right or down
            // begin. The base length of 132.5 becomes 106 at length level 1 and 53 otherwise; at
            // level 2, for example, the unflipped top arm runs from Y 79.5 to 132.5.
            double TOP = DEF_SIZE / 2 - 7.5;
            double BOTTOM = DEF_SIZE / 2 + 7.5;

            // With IsFlip false, the doubled pairs form the right and bottom arms. With IsFlip
            // true, they move to the left and top, and the single Top and Left lines move to the
            // bottom and right. The field names therefore describe only the unflipped layout.
            if (IsFlip == false)
            {
                _lineTop.X1 = Width / 2;
                _lineTop.X2 = Width / 2;
                _lineTop.Y1 = TOP - LINE_HEIGHT;
                _lineTop.Y2 = TOP;

                _lineLeft.X1 = TOP - LINE_HEIGHT;
                _lineLeft.X2 = TOP;
                _lineLeft.Y1 = DEF_SIZE / 2;
                _lineLeft.Y2 = DEF_SIZE / 2;

                _lineRight1.X1 = BOTTOM;
                _lineRight1.X2 = BOTTOM + LINE_HEIGHT;
                // The pair offset equals the line thickness. At weight 0 the two right arms sit at
                // Y 137 and 143, six units apart; at weight 2 they sit at 139 and 141.
                _lineRight1.Y1 = DEF_SIZE / 2 - GetLineStrokeThickness();
                _lineRight1.Y2 = DEF_SIZE / 2 - GetLineStrokeThickness();

                _lineRight2.X1 = BOTTOM;
                _lineRight2.X2 = BOTTOM + LINE_HEIGHT;
                _lineRight2.Y1 = DEF_SIZE / 2 + GetLineStrokeThickness();
                _lineRight2.Y2 = DEF_SIZE / 2 + GetLineStrokeThickness();

                _lineBottom1.X1 = DEF_SIZE / 2 - GetLineStrokeThickness();
                _lineBottom1.X2 = DEF_SIZE / 2 - GetLineStrokeThickness();
                _lineBottom1.Y1 = BOTTOM;
                _lineBottom1.Y2 = BOTTOM + LINE_HEIGHT;

                _lineBottom2.X1 = DEF_SIZE / 2 + GetLineStrokeThickness();
                _lineBottom2.X2 = DEF_SIZE / 2 + GetLineStrokeThickness();
                _lineBottom2.Y1 = BOTTOM;
                _lineBottom2.Y2 = BOTTOM + LINE_HEIGHT;
            }
            else
            {
                // This branch mirrors the one above through the centre: each arm that ended at TOP
                // now starts at BOTTOM and vice versa, with the same length and pair offsets.
                _lineBottom1.X1 = DEF_SIZE / 2 - GetLineStrokeThickness();
                _lineBottom1.X2 = DEF_SIZE / 2 - GetLineStrokeThickness();
                _lineBottom1.Y1 = TOP - LINE_HEIGHT;
                _lineBottom1.Y2 = TOP;

                _lineBottom2.X1 = DEF_SIZE / 2 + GetLineStrokeThickness();
                _lineBottom2.X2 = DEF_SIZE / 2 + GetLineStrokeThickness();
                _lineBottom2.Y1 = TOP - LINE_HEIGHT;
                _lineBottom2.Y2 = TOP;

                _lineRight1.X1 = TOP - LINE_HEIGHT;
                _lineRight1.X2 = TOP;
                _lineRight1.Y1 = DEF_SIZE / 2 - GetLineStrokeThickness();
                _lineRight1.Y2 = DEF_SIZE / 2 - GetLineStrokeThickness();

                _lineRight2.X1 = TOP - LINE_HEIGHT;
                _lineRight2.X2 = TOP;
                _lineRight2.Y1 = DEF_SIZE / 2 + GetLineStrokeThickness();
                _lineRight2.Y2 = DEF_SIZE / 2 + GetLineStrokeThickness();

                _lineTop.X1 = Width / 2;
                _lineTop.X2 = Width / 2;
                _lineTop.Y1 = BOTTOM;
                _lineTop.Y2 = BOTTOM + LINE_HEIGHT;

                _lineLeft.X1 = BOTTOM;
                _lineLeft.X2 = BOTTOM + LINE_HEIGHT;
                _lineLeft.Y1 = DEF_SIZE / 2;
                _lineLeft.Y2 = DEF_SIZE / 2;
            }
        }

        /// <summary>
        /// Maps CrosshairWeight to the ellipse thickness. Negative values and anything above 1 fall
        /// through to the thinnest value, 1.5.
        /// </summary>
        private double GetCircleStrokeThickness()
        {
            switch (CrosshairWeight)
            {
            case 0:
                return 3.5;
            case 1:
                return 2.5;
            default:
                return 1.5;
            }
        }

        /// <summary>
        /// Returns the ellipse diameter for CrosshairSize: 0 keeps defSize, 1 gives 80 % and every
        /// other value gives 40 %.
        /// </summary>
        private double GetCircleSize(double defSize)
        {
            switch (CrosshairSize)
            {
            case 0:
                return defSize;
            case 1:
                return defSize * 0.8;
            default:
                return defSize * 0.4;
            }
        }

        /// <summary>
        /// Uses the same level mapping as GetCircleStrokeThickness, but for lines. The result also
        /// sets the spacing of the doubled arm pairs, so heavier lines spread each pair further
        /// apart.
        /// </summary>
        private double GetLineStrokeThickness()
        {
            switch (CrosshairWeight)
            {
            case 0:
                return 3;
            case 1:
                return 2;
            default:
                return 1;
            }
        }

        /// <summary>
        /// Uses the same 100/80/40 % mapping as GetCircleSize, driven by CrosshairLength and
        /// applied to the 132.5 base arm length.
        /// </summary>
        private double GetLineLength(double defLen)
        {
            switch (CrosshairLength)
            {
            case 0:
                return defLen;
            case 1:
                return defLen * 0.8;
            default:
                return defLen * 0.4;
            }
        }

        #endregion プロパティ変更時処理
    }
}
