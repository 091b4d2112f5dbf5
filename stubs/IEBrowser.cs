// Stands in for the interop interfaces of the native IEBrowser ActiveX control
// (CLSID d23abbad-ec3f-4df5-9e82-6a17a0d4f0ce), which tlbimp makes from the registered control on Windows.
// Only the members that AxIEBrowserLib.cs calls.
namespace IEBrowser
{
    public interface IIEBrowserCtl
    {
        int DLControl { get; set; }

        int HistoryLength { get; }

        string CurrentURL { get; }

        string CurrentTitle { get; }

        bool OpenLinksInNewWindow { get; set; }

        string SelectedHTML { get; }

        bool ThreeDBorder { get; set; }

        string SelectedText { get; }

        int AmbientDLControl { get; }

        void NavigateInPlace(string url);

        void ViewSource();

        bool CanPageDown();

        void PageDown();

        void ExecuteCommand(string command);

        bool CanExecuteCommand(string command);

        void FindInPage();

        void CloseEventSink();

        bool CanForward();

        void GoForward();

        bool CanBack();

        void GoBack();

        void Navigate(string url);

        void HighlightTextFragments(object fragmentArray);

        void FindTextW(string text);

        void ShowHTML(string html);
    }

    public interface _IIEBrowserCtlEvents
    {
        void SpaceToNextDocument();

        void ContextMenuDisplay(int x, int y);

        void AppCommand(int cmd);

        void DebugMessage(string text);

        void TitleChange(string text);

        void AfterShowHTML();

        void BeforeNavigate(string url);

        void StatusTextChange(string text);

        void NavigateComplete(object document, string url);

        void KeyDown(int keyCode);
    }
}
