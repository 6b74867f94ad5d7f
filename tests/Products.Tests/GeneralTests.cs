using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Products.Tests
{
    public class GeneralTests
    {
        [Fact]
        public void ScanListsTheDevicesOfTheWindowsType()
        {
            using (new StandIn("1:12:2050", "1:13:2050", "1:20:2000"))
                Ui.Run(() =>
                {
                    var form = Ui.Open<frmTouchSwitch_1D1R>("frmTouchSwitch_1D1R");
                    Ui.Call(form, "picProductPicture_MouseClick", null, Ui.LeftClick);
                    ComboBox list = Ui.Get<ComboBox>(form, "cboDeviceList");
                    Assert.Equal(new[] { "1-12-TouchSwitch 1D1R", "1-13-TouchSwitch 1D1R" }, list.Items.Cast<string>().ToArray());
                    Assert.Equal(0, list.SelectedIndex);
                    Assert.Equal("02.00.08.02.00.00.01.0C", Ui.Get<TextBox>(form, "txtMACAddress").Text);
                    Assert.Equal("TouchSwitch 1D1R", Ui.Get<TextBox>(form, "txtModel").Text);
                });
        }
    }
}
