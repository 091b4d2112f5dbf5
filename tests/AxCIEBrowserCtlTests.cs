namespace AxIEBrowser.Tests
{
    using System.Windows.Forms;
    using Xunit;

    public class AxCIEBrowserCtlTests
    {
        [Fact]
        public void MembersThrowNamingThemselvesBeforeTheControlHoldsItsOcx()
        {
            AxCIEBrowserCtl control = new AxCIEBrowserCtl();

            Assert.Contains("CurrentURL", Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.CurrentURL).ToString());
            Assert.Contains("ThreeDBorder", Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.ThreeDBorder = true).ToString());
            Assert.Contains("Navigate", Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Navigate("http://a.example/")).ToString());
        }
    }
}
