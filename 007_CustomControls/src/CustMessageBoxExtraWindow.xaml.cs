/*
 * Fills a message window from a title, a text, a caption for its extra button and an optional
 * system icon, then records in DialogResultCust which of the Yes, No or extra buttons closed it.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

namespace CustomControls
{
    public partial class CustMessageBoxExtraWindow : Window
    {
        // Stays Close unless one of the buttons is clicked.
        public CustMessageBoxExtraResult DialogResultCust { get; private set; } = CustMessageBoxExtraResult.Close;

        public CustMessageBoxExtraWindow(string text, string title, string extraButtonTitle, CustMessageBoxImage image)
        {
            InitializeComponent();
            Title = title;
            MessageText.Text = text;
            ExtraButton.Content = extraButtonTitle;

            Icon icon = null;
            // Any image value not listed here leaves the icon null, and the image element is then
            // collapsed instead of shown empty.
            switch (image)
            {
                case CustMessageBoxImage.Error: icon = SystemIcons.Error; break;
                case CustMessageBoxImage.Question: icon = SystemIcons.Question; break;
                case CustMessageBoxImage.Information: icon = SystemIcons.Information; break;
                case CustMessageBoxImage.Warning: icon = SystemIcons.Warning; break;
            }
            if (icon != null)
                IconImage.Source = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            else
                IconImage.Visibility = Visibility.Collapsed;
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            // The result is set before Close, so a caller reading DialogResultCust after the
            // window closes sees the clicked button.
            DialogResultCust = CustMessageBoxExtraResult.Yes;
            Close();
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            DialogResultCust = CustMessageBoxExtraResult.No;
            Close();
        }

        private void Extra_Click(object sender, RoutedEventArgs e)
        {
            DialogResultCust = CustMessageBoxExtraResult.Extra;
            Close();
        }
    }
}
