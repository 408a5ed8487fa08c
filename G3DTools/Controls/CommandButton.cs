/*
 * Extends Button with two dependency properties, Icon and IconMargin, so a template or style can
 * bind an icon element and its spacing; the class adds no behaviour, and both values live only in
 * the property store.
 */
using System.Windows;
using System.Windows.Controls;

namespace G3DTools.Controls
{
    public class CommandButton : Button
    {
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(FrameworkElement), typeof(CommandButton));

        public FrameworkElement Icon
        {
            get
            {
                return (FrameworkElement) GetValue(IconProperty);
            }
            set { SetValue(IconProperty, value); }
        }

        public static readonly DependencyProperty IconMarginProperty =
            DependencyProperty.Register("IconMargin", typeof(Thickness), typeof(CommandButton));

        public Thickness IconMargin
        {
            get
            {
                return (Thickness) GetValue(IconMarginProperty);
            }
            set { SetValue(IconMarginProperty, value); }
        }
    }

}
