/*
 * Shows an integer range from Minimum to Maximum as a row of toggle buttons between "<" and ">"
 * step buttons, with every step up to Value checked like a filled bar. Minimum, Maximum and size
 * changes rebuild the whole grid in InternalUpdateAppearace, which also clamps Value into range.
 * Value changes only update the check marks in InternalUpdateValue and then raise ValueChanged.
 * Each toggle stores its step number as a string in Tag, which both its click handler and
 * InternalUpdateValue parse back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace G3DTools.Controls
{
    /// <summary>
    /// 段階的な値を選択するスライダー コンポーネントを制御するクラス
    /// </summary>
    public class Slider : UserControl
    {
        #region 宣言

        /// <summary>
        /// 値 依存関係プロパティです。
        /// 値 本体は、このプロパティの CLR プロパティ ラッパーを使用して、設定および取得してください。
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(int), typeof(Slider),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnValueChangedCallback)));

        /// <summary>
        /// 最大値 依存関係プロパティです。
        /// 最大値 本体は、このプロパティの CLR プロパティ ラッパーを使用して、設定および取得してください。
        /// </summary>
        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(int), typeof(Slider),
            new PropertyMetadata(10, new PropertyChangedCallback(OnAppearanceChangedCallback)));

        /// <summary>
        /// 最小値 依存関係プロパティです。
        /// 最小値 本体は、このプロパティの CLR プロパティ ラッパーを使用して、設定および取得してください。
        /// </summary>
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(int), typeof(Slider),
            new PropertyMetadata(0, new PropertyChangedCallback(OnAppearanceChangedCallback)));
        #endregion

        #region プロパティ

        /// <summary>
        /// 値を指定・取得する。
        /// </summary>
        public int Value
        {
            // Two-way by default, so a binding receives values set by the buttons.
            get { return (int)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// 最大値を指定・取得する。
        /// </summary>
        public int Maximum
        {
            get { return (int)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        /// <summary>
        /// 最小値を指定・取得する。
        /// </summary>
        public int Minimum
        {
            get { return (int)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }
        #endregion

        #region イベント

        /// <summary>
        /// 値が変更された時に発生するイベント
        /// </summary>
        public event RoutedEventHandler ValueChanged = null;
        #endregion

        #region インスタンス生成

        /// <summary>
        /// Slider のインスタンスを生成するコンストラクタです。
        /// </summary>
        public Slider()
        {
            // The fixed height of 26 matches the 26-unit step buttons; each toggle button copies
            // this Height when it is built.
            Height = 26;
            // The constructor builds no content, so the first grid appears on the first
            // SizeChanged; every later size change rebuilds it.
            SizeChanged += (s, e) =>
            {
                InternalUpdateAppearace();
            };
        }
        #endregion

        #region プロパティ変更時処理

        /// <summary>
        /// 最大値 依存関係プロパティ又は最小値 依存関係プロパティが正常に変更されたときに生じる呼び出し処理です。
        /// </summary>
        /// <param name="d">プロパティが変更されたオブジェクトを表す DependencyObject 依存関係オブジェクト</param>
        /// <param name="e">イベントに関連付けられた状態情報と、イベント ハンドラーで処理できるイベント データ</param>
        private static void OnAppearanceChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Slider slider = d as Slider;
            if (slider != null)
            {
                slider.InternalUpdateAppearace();
            }
        }

        /// <summary>
        /// Slider の描画を更新する処理です。
        /// </summary>
        public void InternalUpdateAppearace()
        {
            // Clamping sets Value, which raises OnValueChangedCallback and ValueChanged against
            // the old grid before it is replaced. The upper check runs last, so when Minimum
            // exceeds Maximum, Value ends at Maximum: with Minimum 5 and Maximum 3, a Value of 0
            // becomes 5 and then 3.
            if (Value < Minimum)
            {
                Value = Minimum;
            }
            if (Value > Maximum)
            {
                Value = Maximum;
            }

            // The grid is rebuilt from scratch, dropping the old buttons and their handlers.
            Content = null;

            Grid grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(26) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2) });

            // Column layout: 26 and 2 for "<", then one star column per step with 2-unit gaps
            // between steps, then 2 and 26 for ">". Minimum 0 and Maximum 10 give 11 star columns
            // and 10 gaps, 25 columns in all.
            for (int i = Minimum; i <= Maximum; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                if (i != Maximum)
                {
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2) });
                }
            }

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(26) });

            Button button1 = new Button
            {
                Style = Application.Current.Resources[typeof(Button)] as Style,
                Width = 26.0,
                Height = 26.0,
                Padding = new Thickness(0.0),
                Content = "<"
            };
            TextOptions.SetTextFormattingMode(button1, TextFormattingMode.Ideal);
            TextOptions.SetTextHintingMode(button1, TextHintingMode.Fixed);
            TextOptions.SetTextRenderingMode(button1, TextRenderingMode.ClearType);
            // Steps down by one and stops at Minimum; the resulting Value change refreshes the
            // checks through OnValueChangedCallback.
            button1.Click += (s, e) =>
            {
                if (Value != Minimum)
                {
                    Value--;
                }
            };
            Grid.SetColumn(button1, 0);
            grid.Children.Add(button1);

            Button button2 = new Button
            {
                Style = Application.Current.Resources[typeof(Button)] as Style,
                Width = 26.0,
                Height = 26.0,
                Padding = new Thickness(0.0),
                Content = ">"
            };
            TextOptions.SetTextFormattingMode(button2, TextFormattingMode.Ideal);
            TextOptions.SetTextHintingMode(button2, TextHintingMode.Fixed);
            TextOptions.SetTextRenderingMode(button2, TextRenderingMode.ClearType);
            button2.Click += (s, e) =>
            {
                if (Value != Maximum)
                {
                    Value++;
                }
            };
            // The last column index: 24 for the 0-to-10 example. When Minimum exceeds Maximum, no
            // step columns exist and this is column 3.
            Grid.SetColumn(button2, grid.ColumnDefinitions.Count - 1);
            grid.Children.Add(button2);

            int index = 0;
            for (int i = Minimum; i <= Maximum; i++)
            {
                // A NaN width lets the button fill its star column. The last step uses a separate
                // style key from the others.
                System.Windows.Controls.Primitives.ToggleButton button = new System.Windows.Controls.Primitives.ToggleButton
                {
                    Width = double.NaN,
                    Height = Height,
                    Style = i == Maximum ? Application.Current.Resources["SliderToggleButtonLastStyle"] as Style : Application.Current.Resources["SliderToggleButtonStyle"] as Style,
                    Tag = i.ToString(),
                };

                // Every step at or below Value is checked, the same rule InternalUpdateValue
                // reapplies later.
                if (Value >= i)
                {
                    button.IsChecked = true;
                }

                button.Click += (s, e) =>
                {
                    // Clicking an unselected step makes it the new Value. Clicking the current
                    // step has already toggled it off, so it is checked again and Value stays.
                    if ((int.Parse((string)((System.Windows.Controls.Primitives.ToggleButton)s).Tag) != Value))
                    {
                        Value = int.Parse((string)((System.Windows.Controls.Primitives.ToggleButton)s).Tag);
                    }
                    else
                    {
                        ((System.Windows.Controls.Primitives.ToggleButton)s).IsChecked = true;
                    }
                };
                // Steps occupy the even columns starting at 2: index 0 at 2, index 1 at 4, up to
                // index 10 at 22 for 0 to 10. The odd columns between them are the 2-unit gaps.
                Grid.SetColumn(button, 2 + index * 2);
                grid.Children.Add(button);
                index++;
            }
            Content = grid;
        }

        /// <summary>
        /// 値 依存関係プロパティが正常に変更されたときに生じる InternalUpdateValue 呼び出し処理です。
        /// </summary>
        /// <param name="d">プロパティが変更されたオブジェクトを表す DependencyObject 依存関係オブジェクト</param>
        /// <param name="e">イベントに関連付けられた状態情報と、イベント ハンドラーで処理できるイベント データ</param>
        private static void OnValueChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Slider slider = d as Slider;
            if (slider != null)
            {
                slider.InternalUpdateValue();
            }
        }

        /// <summary>
        /// Slider の値を更新する処理です。
        /// </summary>
        public void InternalUpdateValue()
        {
            // Before the first build Content is not a Grid, so only the event is raised.
            Grid grid = Content as Grid;
            if (grid != null)
            {
                foreach (var item in grid.Children)
                {
                    // The type test skips the "<" and ">" buttons, which are plain Buttons, so
                    // only the step toggles are updated.
                    if (item is System.Windows.Controls.Primitives.ToggleButton)
                    {
                        ((System.Windows.Controls.Primitives.ToggleButton)item).IsChecked = int.Parse(((System.Windows.Controls.Primitives.ToggleButton)item).Tag.ToString()) <= Value;
                    }
                }
            }
            // Raised after the checks are updated, on every actual Value change, including changes
            // made by clamping.
            if (ValueChanged != null)
            {
                ValueChanged(this, new RoutedEventArgs());
            }
        }

        /// <summary>
        /// 選択可能な段階の数を取得します。
        /// </summary>
        /// <returns>最小値から最大値までの段階数</returns>
        private int GetCount()
        {
            // The number of steps, for example 11 for 0 to 10. It is 0 or negative when Minimum
            // exceeds Maximum.
            return Maximum - Minimum + 1;
        }
        #endregion プロパティ変更時処理
    }
}
