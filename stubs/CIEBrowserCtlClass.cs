// Stands in for the native IEBrowser ActiveX control (CLSID d23abbad-ec3f-4df5-9e82-6a17a0d4f0ce), a browser built for
// Windows: it renders nothing. It keeps the settings, the visited addresses and the shown HTML, records the page commands
// it has no page to act on, and fires its events on the sink it was handed.
namespace IEBrowser
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public class CIEBrowserCtlClass : IIEBrowserCtl
    {
        public readonly List<object[]> Calls = new List<object[]>();

        private readonly List<string> history = new List<string>();
        private int position = -1;
        private string html;
        private _IIEBrowserCtlEvents sink;

        // What the ActiveX container does on Windows and Mono's AxHost lacks: sets the stand-in as the control's OCX,
        // then has the control attach to it and make its event sink.
        public static CIEBrowserCtlClass Activate(AxHost control)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            CIEBrowserCtlClass ocx = new CIEBrowserCtlClass();
            typeof(AxHost).GetField("instance", flags).SetValue(control, ocx);
            typeof(AxHost).GetMethod("AttachInterfaces", flags).Invoke(control, null);
            typeof(AxHost).GetMethod("CreateSink", flags).Invoke(control, null);
            FieldInfo sinkField = control.GetType().GetFields(flags).First(f => typeof(_IIEBrowserCtlEvents).IsAssignableFrom(f.FieldType));
            ocx.sink = (_IIEBrowserCtlEvents)sinkField.GetValue(control);
            return ocx;
        }

        public int DLControl { get; set; }

        public bool OpenLinksInNewWindow { get; set; }

        public bool ThreeDBorder { get; set; }

        public int AmbientDLControl
        {
            get
            {
                return this.DLControl;
            }
        }

        public int HistoryLength
        {
            get
            {
                return this.history.Count;
            }
        }

        public string CurrentURL
        {
            get
            {
                return this.position < 0 ? string.Empty : this.history[this.position];
            }
        }

        public string CurrentTitle
        {
            get
            {
                // Reports the current address as the title, since the stub loads no page whose
                // title it could give.
                return this.CurrentURL;
            }
        }

        public string SelectedHTML
        {
            get
            {
                return string.Empty;
            }
        }

        public string SelectedText
        {
            get
            {
                return string.Empty;
            }
        }

        public void Navigate(string url)
        {
            this.sink?.BeforeNavigate(url);
            this.history.RemoveRange(this.position + 1, this.history.Count - this.position - 1);
            this.history.Add(url);
            this.Move(1);
        }

        public void NavigateInPlace(string url)
        {
            this.Navigate(url);
        }

        public bool CanBack()
        {
            return this.position > 0;
        }

        public void GoBack()
        {
            if (this.CanBack())
            {
                this.Move(-1);
            }
        }

        public bool CanForward()
        {
            return this.position < this.history.Count - 1;
        }

        public void GoForward()
        {
            if (this.CanForward())
            {
                this.Move(1);
            }
        }

        public void ShowHTML(string html)
        {
            this.html = html;
            this.sink?.AfterShowHTML();
        }

        public bool CanPageDown()
        {
            return false;
        }

        public bool CanExecuteCommand(string command)
        {
            // Ignores the command name: any command counts as available once an address is loaded
            // or HTML is shown.
            return this.position >= 0 || this.html != null;
        }

        public void ViewSource()
        {
            this.Calls.Add(new object[] { "ViewSource" });
        }

        public void FindInPage()
        {
            this.Calls.Add(new object[] { "FindInPage" });
        }

        public void PageDown()
        {
            this.Calls.Add(new object[] { "PageDown" });
        }

        public void FindTextW(string text)
        {
            this.Calls.Add(new object[] { "FindTextW", text });
        }

        public void HighlightTextFragments(object fragmentArray)
        {
            this.Calls.Add(new object[] { "HighlightTextFragments", fragmentArray });
        }

        public void ExecuteCommand(string command)
        {
            this.Calls.Add(new object[] { "ExecuteCommand", command });
        }

        public void CloseEventSink()
        {
            this.sink = null;
        }

        private void Move(int step)
        {
            this.position += step;
            // The document argument is always null here, as the stub has no page object to pass.
            this.sink?.NavigateComplete(null, this.CurrentURL);
            this.sink?.TitleChange(this.CurrentTitle);
        }
    }
}
