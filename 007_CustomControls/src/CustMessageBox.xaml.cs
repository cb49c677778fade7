/*
 * Two plain data holders: one for a message box's header (title text and image source), one for
 * its footer (a TextBlock and image source).
 */
using System.Windows;
using System.Windows.Controls;

namespace CustomControls
{
    public class Header
    {
        public string Title { get; set; }
        public string HeaderImageSrc { get; set; }
    }

    public class Footer
    {
        public TextBlock FooterTextBlock { get; set; }
        public string FooterImageSrc { get; set; }
    }
}
