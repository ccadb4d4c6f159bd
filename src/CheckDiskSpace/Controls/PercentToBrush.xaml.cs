using System.Windows.Data;

namespace SingleNodeUserControl
{
  /// <summary>
  /// Converter.
  /// </summary>
  [ValueConversion(typeof(int), typeof(System.Windows.Media.SolidColorBrush))]
  public class PercentToBrush : IValueConverter
  {
    /// <summary>
    /// Bindet eine rote (&lt; 100), gelbe (&lt;=700) oder grüne Brush an den Wert.
    /// </summary>
    /// <param name="value">Wert zwischen 0 und ca. 1.200.000</param>
    /// <param name="targetType">das aktuelle Brush</param>
    /// <param name="parameter">unbedeutend</param>
    /// <param name="culture">andere Kultur</param>
    /// <returns>Liefert eine rot-, gelb- oder grün-Hintergrund Brush.</returns>
    public object Convert(object value, System.Type targetType, object parameter,
                            System.Globalization.CultureInfo culture)
    {
      // Inside the designer, a fixed orange brush is returned whatever the bound value is.
      if (System.ComponentModel.DesignerProperties.GetIsInDesignMode(
        new System.Windows.DependencyObject()))
      {
        return new System.Windows.Media.SolidColorBrush(
          System.Windows.Media.Colors.Orange);
      }
      try
      {
        // The value must be a boxed int.
        int intValue = (int)value;
        if (intValue < 100)
        {
          return new System.Windows.Media.SolidColorBrush(
            System.Windows.Media.Colors.DarkRed);
        }
        if (intValue > 700)
        {
          return new System.Windows.Media.SolidColorBrush(
            System.Windows.Media.Colors.Green);
        }
        // Maps 100..700 linearly onto 0..255, fading from red to green with blue fixed at 110. For
        // example, 100 gives 0, 400 gives 127 (color 128,127,110) and 700 gives 255. The range
        // checks above keep the byte casts from wrapping.
        int difference = (intValue-100)*255/600; 
        return new System.Windows.Media.SolidColorBrush(
          System.Windows.Media.Color.FromArgb(255, (byte) (255 - difference), (byte) difference, 110));
      }
      catch (System.Windows.ResourceReferenceKeyNotFoundException)
      {
        return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.LightGray);
      }
    }

    /// <summary>
    /// Nicht implementiert!
    /// </summary>
    /// <param name="value">Nicht relevant.</param>
    /// <param name="targetType">Nicht relevant.</param>
    /// <param name="parameter">Nicht relevant.</param>
    /// <param name="culture">Nicht relevant.</param>
    /// <returns>Nicht relevant.</returns>
    public object ConvertBack(object value, System.Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
    {
      // Only one-way bindings can use this converter.
      throw new System.NotImplementedException();
    }
  }

}
