using System;
using System.Windows;
using System.Windows.Controls;

namespace CustomControls
{
  public class SizerControl : ContentControl
  {
    public SizerControl() : base()
    {
    }

    /// <summary>
    /// Scales the content's desired size by the multipliers, then caps it at the constraint. An
    /// infinite constraint leaves the scaled value uncapped.
    /// </summary>
    protected override Size MeasureOverride(Size constraint)
    {
      // return a value between max size (given by constraint) and the desired size (given by base)

      Size s = base.MeasureOverride(constraint);

      double w; 
      // With MinWidth 50, desired width 200 and WidthMultiply 0.5, only the part above MinWidth is
      // scaled: (200 - 50) * 0.5 + 50 = 125. Without UseMinWidth the result is 100.
      if (UseMinWidth)
        w = ((s.Width - this.MinWidth) * this.WidthMultiply) + this.MinWidth;
      else
        w = (s.Width * this.WidthMultiply); 
      double h;
      // Same rule as width, using MinHeight and HeightMultiply.
      if (UseMinHeight)
        h = ((s.Height - this.MinHeight) * this.HeightMultiply) + this.MinHeight;
      else
        h = (s.Height * this.HeightMultiply); 

      // to make sure we don't exceed constraint
      if (w > constraint.Width)
        w = constraint.Width;
      if (h > constraint.Height)
        h = constraint.Height;

      return new Size(w, h);
    }

    /// <summary>
    /// AffectsMeasure makes a change to any of these four properties re-run MeasureOverride. The
    /// default of 1.0 leaves the desired size unscaled.
    /// </summary>
    public static readonly DependencyProperty WidthMultiplyProperty = 
      DependencyProperty.Register("WidthMultiply", typeof(double), typeof(SizerControl),
      new FrameworkPropertyMetadata(1.0, (FrameworkPropertyMetadataOptions.AffectsMeasure)));
    public double WidthMultiply
    {
      get { return (double)GetValue(WidthMultiplyProperty); }
      set { SetValue(WidthMultiplyProperty, value); }
    }

    public static readonly DependencyProperty UseMinWidthProperty =
      DependencyProperty.Register("UseMinWidth", typeof(bool), typeof(SizerControl),
      new FrameworkPropertyMetadata(false, (FrameworkPropertyMetadataOptions.AffectsMeasure)));
    public bool UseMinWidth
    {
      get { return (bool)GetValue(UseMinWidthProperty); }
      set { SetValue(UseMinWidthProperty, value); }
    }

    public static readonly DependencyProperty HeightMultiplyProperty =
      DependencyProperty.Register("HeightMultiply", typeof(double), typeof(SizerControl),
      new FrameworkPropertyMetadata(1.0, (FrameworkPropertyMetadataOptions.AffectsMeasure)));
    public double HeightMultiply
    {
      get { return (double)GetValue(HeightMultiplyProperty); }
      set { SetValue(HeightMultiplyProperty, value); }
    }

    public static readonly DependencyProperty UseMinHeightProperty =
      DependencyProperty.Register("UseMinHeight", typeof(bool), typeof(SizerControl),
      new FrameworkPropertyMetadata(false, (FrameworkPropertyMetadataOptions.AffectsMeasure)));
    public bool UseMinHeight
    {
      get { return (bool)GetValue(UseMinHeightProperty); }
      set { SetValue(UseMinHeightProperty, value); }
    }

  }


  // Extends ListBox so that when the selected item changes the control scrolls so that the selected item is visibl.
  // It's assumed that not all the items fit into the control, and there's the scrollbar
  // https://stackoverflow.com/questions/5330908/listbox-scroll-to-selected-item
  [Serializable]
  public class CheckGroupListBox : ListBox
  {
    public static DependencyProperty HeaderProperty;

    static CheckGroupListBox()
    {
      // This OverrideMetadata call tells the system that this element wants to provide a style that is different than its base class.
      HeaderProperty = DependencyProperty.Register("Header", typeof(string),
        typeof(CheckGroupListBox));

      // The default template then comes from a style keyed by CheckGroupListBox instead of
      // ListBox's.
      DefaultStyleKeyProperty.OverrideMetadata(typeof(CheckGroupListBox), new FrameworkPropertyMetadata(typeof(CheckGroupListBox)));
    }

    public CheckGroupListBox()
    {
      // Fires on every selection change, whether from a click, the keyboard or code.
      SelectionChanged += (snd, ea) => { ScrollIntoView(SelectedItem); };
    }

    public string Header
    {
      get
      {
        return ((string)GetValue(HeaderProperty));
      }
      set
      {
        SetValue(HeaderProperty, value);
      }
    }
  }
}
