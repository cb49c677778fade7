/*
 * Choices for a custom message box's button set, image and result, plus a static helper that opens
 * the extra-button window modally and returns that window's result.
 */
namespace CustomControls
{
    public enum CustMessageBoxButton
    {
        OK,
        OKCancel,
        YesNo,
        Close,
        CloseRetry,
        ContinueCancel,
    }

    public enum CustMessageBoxImage
    {
        Error,
        Question,
        Information,
        None,
        Warning,
    }

    public enum CustMessageBoxExtraResult
    {
        Close,
        Yes,
        No,
        Extra,
    }

    public static class CustMessageBoxExtra
    {
        public static CustMessageBoxExtraResult Show(string text, string title, string extraButtonTitle, CustMessageBoxImage image)
        {
            CustMessageBoxExtraWindow win = new CustMessageBoxExtraWindow(text, title, extraButtonTitle, image);
            // ShowDialog blocks until the window closes, so DialogResultCust is read only after
            // the user has dismissed it.
            win.ShowDialog();
            return win.DialogResultCust;
        }
    }
}
