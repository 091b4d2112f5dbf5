namespace AxIEBrowser.Tests
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using IEBrowser;
    using Xunit;

    public class AxCIEBrowserCtlTests
    {
        [Fact]
        public void MembersThrowNamingThemselvesBeforeTheControlHoldsItsOcx()
        {
            AxCIEBrowserCtl control = new AxCIEBrowserCtl();

            // Without Activate the wrapper holds no control, so a getter, a setter and a method
            // each throw InvalidActiveXStateException, and the exception text must carry the
            // member's name.
            Assert.Contains("CurrentURL", Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.CurrentURL).ToString());
            Assert.Contains("ThreeDBorder", Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.ThreeDBorder = true).ToString());
            Assert.Contains("Navigate", Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Navigate("http://a.example/")).ToString());
        }

        [Fact]
        public void NavigationMovesThroughTheHistory()
        {
            AxCIEBrowserCtl control = new AxCIEBrowserCtl();
            CIEBrowserCtlClass.Activate(control);

            // After two navigations the history is [a, b] with b current, so only back is
            // possible.
            control.Navigate("http://a.example/");
            control.Navigate("http://b.example/");
            Assert.Equal("http://b.example/", control.CurrentURL);
            Assert.Equal(2, control.HistoryLength);
            Assert.True(control.CanBack());
            Assert.False(control.CanForward());

            control.GoBack();
            Assert.Equal("http://a.example/", control.CurrentTitle);
            Assert.False(control.CanBack());
            Assert.True(control.CanForward());

            control.GoForward();
            Assert.Equal("http://b.example/", control.CurrentURL);

            // Going back to a and then navigating in place drops b, the entry ahead, before c is
            // appended: the history becomes [a, c] with length 2 and nothing forward.
            control.GoBack();
            control.NavigateInPlace("http://c.example/");
            Assert.Equal("http://c.example/", control.CurrentURL);
            Assert.Equal(2, control.HistoryLength);
            Assert.False(control.CanForward());
        }

        [Fact]
        public void EventsReachSubscribersUntilTheSinkIsClosed()
        {
            AxCIEBrowserCtl control = new AxCIEBrowserCtl();
            CIEBrowserCtlClass.Activate(control);
            List<string> seen = new List<string>();
            control.BeforeNavigate += (sender, e) => seen.Add((sender == control) + " BeforeNavigate " + e.url);
            control.NavigateComplete += (sender, e) => seen.Add((sender == control) + " NavigateComplete " + e.url);
            control.TitleChange += (sender, e) => seen.Add((sender == control) + " TitleChange " + e.text);
            control.AfterShowHTML += (sender, e) => seen.Add((sender == control) + " AfterShowHTML");

            // One Navigate fires BeforeNavigate, then NavigateComplete, then TitleChange; ShowHTML
            // fires AfterShowHTML.
            control.Navigate("http://a.example/");
            control.ShowHTML("<p>a</p>");
            control.CloseEventSink();
            control.Navigate("http://b.example/");
            control.ShowHTML("<p>b</p>");

            Assert.Equal(new[] { "True BeforeNavigate http://a.example/", "True NavigateComplete http://a.example/", "True TitleChange http://a.example/", "True AfterShowHTML" }, seen);
        }

        [Fact]
        public void EachSinkMethodRaisesItsControlEventWithItsArguments()
        {
            AxCIEBrowserCtl control = new AxCIEBrowserCtl();
            // The multicaster is built straight on an unactivated control; each sink call must
            // reach the matching wrapper event with the wrapper as sender.
            AxCIEBrowserCtlEventMulticaster sink = new AxCIEBrowserCtlEventMulticaster(control);
            object document = new object();
            List<object> seen = new List<object>();
            control.SpaceToNextDocument += (sender, e) => seen.Add(sender);
            control.ContextMenuDisplay += (sender, e) => seen.AddRange(new[] { sender, e.x, e.y });
            control.AppCommand += (sender, e) => seen.AddRange(new[] { sender, e.cmd });
            control.DebugMessage += (sender, e) => seen.AddRange(new[] { sender, e.text });
            control.TitleChange += (sender, e) => seen.AddRange(new[] { sender, e.text });
            control.AfterShowHTML += (sender, e) => seen.Add(sender);
            control.BeforeNavigate += (sender, e) => seen.AddRange(new[] { sender, e.url });
            control.StatusTextChange += (sender, e) => seen.AddRange(new[] { sender, e.text });
            control.NavigateComplete += (sender, e) => seen.AddRange(new[] { sender, e.document, e.url });
            control.KeyDownEvent += (sender, e) => seen.AddRange(new[] { sender, e.keyCode });

            sink.SpaceToNextDocument();
            sink.ContextMenuDisplay(3, 4);
            sink.AppCommand(7);
            sink.DebugMessage("debug");
            sink.TitleChange("title");
            sink.AfterShowHTML();
            sink.BeforeNavigate("http://before.example/");
            sink.StatusTextChange("status");
            sink.NavigateComplete(document, "http://complete.example/");
            sink.KeyDown(13);

            // Entries follow call order, with each handler adding its sender first and then its
            // arguments, for example 3 and 4 from ContextMenuDisplay.
            Assert.Equal(new object[] { control, control, 3, 4, control, 7, control, "debug", control, "title", control, control, "http://before.example/", control, "status", control, document, "http://complete.example/", control, 13 }, seen);
        }

        [Fact]
        public void SettingsReadBackThroughTheControl()
        {
            AxCIEBrowserCtl control = new AxCIEBrowserCtl();
            CIEBrowserCtlClass.Activate(control);

            control.DLControl = 0x10;
            control.OpenLinksInNewWindow = true;
            control.ThreeDBorder = true;

            Assert.Equal(0x10, control.DLControl);
            Assert.Equal(0x10, control.get_AmbientDLControl());
            Assert.True(control.OpenLinksInNewWindow);
            Assert.True(control.ThreeDBorder);
        }

        [Fact]
        public void PageCommandsReachTheControlWithTheirArguments()
        {
            AxCIEBrowserCtl control = new AxCIEBrowserCtl();
            CIEBrowserCtlClass ocx = CIEBrowserCtlClass.Activate(control);
            string[] fragments = { "a", "b" };

            Assert.False(control.CanExecuteCommand("Copy"));
            control.ShowHTML("<p>a b</p>");
            Assert.True(control.CanExecuteCommand("Copy"));
            Assert.False(control.CanPageDown());

            control.ExecuteCommand("Copy");
            control.PageDown();
            control.ViewSource();
            control.FindInPage();
            control.FindTextW("a");
            control.HighlightTextFragments(fragments);

            Assert.Equal(new[] { new object[] { "ExecuteCommand", "Copy" }, new object[] { "PageDown" }, new object[] { "ViewSource" }, new object[] { "FindInPage" }, new object[] { "FindTextW", "a" }, new object[] { "HighlightTextFragments", fragments } }, ocx.Calls);
        }
    }
}
