using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;


namespace SolroRel;

public class CheckButton:RadioButton {
  /// <summary>
  /// Registered as Boolean? like its wrapper, and this IsChecked hides the one
  /// inherited from RadioButton.
  /// </summary>
  public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(Boolean?), typeof(CheckButton), new UIPropertyMetadata(null));
  [Category("Common Properties"), Description("is Click")]
  public Boolean? IsChecked {
    get {
      return (Boolean?)GetValue(IsCheckedProperty);
    }
    set {
      SetValue(IsCheckedProperty, value);
    }
  }
  /// <summary>
  /// Looks up a default style keyed by CheckButton.
  /// </summary>
  static CheckButton() {
    FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(CheckButton), new FrameworkPropertyMetadata(typeof(CheckButton)));
  }
}
