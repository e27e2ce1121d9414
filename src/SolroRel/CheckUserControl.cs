/*
 * Gives a UserControl a nullable Boolean IsOnChecked dependency property, which defaults to null.
 * Its default style key is set to CheckButton, so it takes whatever style is keyed to that type.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.ComponentModel;

namespace SolroRel;
public class CheckUserControl:UserControl {
  public static readonly DependencyProperty IsOnCheckedProperty = DependencyProperty.Register("IsOnChecked", typeof(Boolean?), typeof(CheckUserControl), new UIPropertyMetadata(null));
  [Description("IsOnChecked"), Category("Common Properties")]
  public Boolean? IsOnChecked {
    get {
      return (Boolean?)GetValue(IsOnCheckedProperty);
    }
    set {
      SetValue(IsOnCheckedProperty, value);
    }
  }
  static CheckUserControl() {
    FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(CheckUserControl), new FrameworkPropertyMetadata(typeof(CheckButton)));
  }
}
