/*
 * Tests the general device page of the product windows against StandIn processes: scan, address
 * change, remark and version, keeping data across two runs, the settings icon and the tray.
 * OpenAndScan opens a frmTouchSwitch_1D1R and clicks its product picture. The assertions show this
 * click lists the found devices and selects the first. Handlers are called by name through
 * Ui.Call. Message box texts are checked in Ui.Messages in the order they were shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Products.Tests
{
    public class GeneralTests
    {
        static frmTouchSwitch_1D1R OpenAndScan()
        {
            var form = Ui.Open<frmTouchSwitch_1D1R>("frmTouchSwitch_1D1R");
            Ui.Call(form, "picProductPicture_MouseClick", null, Ui.LeftClick);
            return form;
        }

        static string Text(Form form, string box)
        {
            return Ui.Get<TextBox>(form, box).Text;
        }

        [Fact]
        public void ScanListsTheDevicesOfTheWindowsTypeAndChoosingOneFillsItsFields()
        {
            // Three devices are started, but the third has type 2000 and is left out of the list
            // of this window's type.
            using (new StandIn("1:12:2050", "1:13:2050", "1:20:2000"))
                Ui.Run(() =>
                {
                    var form = OpenAndScan();
                    ComboBox list = Ui.Get<ComboBox>(form, "cboDeviceList");
                    Assert.Equal(new[] { "1-12-TouchSwitch 1D1R", "1-13-TouchSwitch 1D1R" }, list.Items.Cast<string>().ToArray());
                    Assert.Equal(0, list.SelectedIndex);
                    // The expected MAC holds the type 2050 as 08.02 and the address 1-12 as 01.0C;
                    // device 13 gives 01.0D.
                    Assert.Equal("02.00.08.02.00.00.01.0C", Text(form, "txtMACAddress"));
                    list.SelectedIndex = 1;
                    Assert.Equal("13", Text(form, "txtDeviceID"));
                    Assert.Equal("TouchSwitch 1D1R", Text(form, "txtModel"));
                    Assert.Equal("02.00.08.02.00.00.01.0D", Text(form, "txtMACAddress"));
                });
        }

        [Fact]
        public void AddressSaveRefusesEmptyIDsAndMovesTheDevice()
        {
            using (new StandIn("1:12:2050", "1:13:2050"))
                Ui.Run(() =>
                {
                    var form = OpenAndScan();
                    Ui.Get<TextBox>(form, "txtDeviceID").Text = "";
                    Ui.Call(form, "btnSave_SubnetID_DeviceID_Click", null, EventArgs.Empty);
                    Ui.Wait(300);
                    // An empty Device ID is refused with its own message before the range check,
                    // so only that one message is recorded.
                    Assert.Equal(new[] { "Information: The \"Device ID\" can not be null!" }, Ui.Messages);
                    Ui.Get<TextBox>(form, "txtDeviceID").Text = "300";
                    Ui.Call(form, "btnSave_SubnetID_DeviceID_Click", null, EventArgs.Empty);
                    // 300 passes the empty check but falls outside 0 to 255, so the range message
                    // follows.
                    Assert.Equal("Information: The \"Subnet ID\" and \"Device ID\" must be 0 to 255!", Ui.Messages.Last());
                    Ui.Get<TextBox>(form, "txtDeviceID").Text = "30";
                    Ui.Call(form, "btnSave_SubnetID_DeviceID_Click", null, EventArgs.Empty);
                    Ui.Wait();
                    Assert.Equal("Information: Data successfully saved!", Ui.Messages.Last());
                    // After the save the list entry is renamed to 1-30 in place, and the stored
                    // MAC row moves to the new address.
                    Assert.Equal("1-30-TouchSwitch 1D1R", Ui.Get<ComboBox>(form, "cboDeviceList").Items[0]);
                    Assert.Equal("02.00.08.02.00.00.01.0C", DB.ExecuteString("SELECT fMACAddress FROM t_DeviceInfo WHERE fSubnetID = 1 AND fDeviceID = 30", DB.ConnectType.ct_OLE));
                    // The refresh reads the MAC again under the new address, so a second change is accepted.
                    Ui.Call(form, "picRefresh_MouseClick", null, Ui.LeftClick);
                    Ui.Wait();
                    Assert.Equal("02.00.08.02.00.00.01.0C", Text(form, "txtMACAddress"));
                    Ui.Get<TextBox>(form, "txtDeviceID").Text = "31";
                    Ui.Call(form, "btnSave_SubnetID_DeviceID_Click", null, EventArgs.Empty);
                    Ui.Wait();
                    Assert.Equal("Information: Data successfully saved!", Ui.Messages.Last());
                    Ui.Call(form, "picProductPicture_MouseClick", null, Ui.LeftClick);
                    // The list is sorted before comparing, so the test does not depend on the
                    // order in which the devices answered the rescan.
                    Assert.Equal(new[] { "1-13-TouchSwitch 1D1R", "1-31-TouchSwitch 1D1R" }, Ui.Get<ComboBox>(form, "cboDeviceList").Items.Cast<string>().OrderBy(s => s).ToArray());
                });
        }

        [Fact]
        public void RemarkGoesToTheDeviceAndVersionIsShown()
        {
            using (new StandIn("1:12:2050"))
                Ui.Run(() =>
                {
                    var form = OpenAndScan();
                    Ui.Get<TextBox>(form, "txtRemark").Text = "Hall";
                    Ui.Call(form, "btnSave_Remark_Click", null, EventArgs.Empty);
                    Ui.Wait();
                    // The version box is the second message because the remark save's box came
                    // first.
                    Ui.Call(form, "picVersion_MouseClick", null, Ui.LeftClick);
                    Ui.Wait();
                    // The rescan reads the remark back from the device, so "Hall" here proves it
                    // reached the device.
                    Ui.Call(form, "picProductPicture_MouseClick", null, Ui.LeftClick);
                    Assert.Equal("Hall", Text(form, "txtRemark"));
                    Assert.Equal("Information: Data successfully saved!", Ui.Messages[0]);
                    Assert.Equal("Version: Subnet ID: 1\r\nDevice ID: 12\r\nDevice Type: 2050\r\nVersion: Stand-in 2050 V1.0", Ui.Messages[1]);
                });
        }

        [Fact]
        public void DescriptionAndDeviceListAreKeptAcrossARestart()
        {
            using (new StandIn("2:5:2051"))
            {
                // The first Run saves description and remark. Ui.Run deletes the database only on
                // its first call in a process, so the second Run finds what the first saved.
                Ui.Run(() =>
                {
                    var form = Ui.Open<frmTouchSwitch_2D1R>("frmTouchSwitch_2D1R");
                    Ui.Call(form, "picProductPicture_MouseClick", null, Ui.LeftClick);
                    Ui.Get<TextBox>(form, "txtDescription").Text = "Living room";
                    Ui.Call(form, "btnSave_Description_Click", null, EventArgs.Empty);
                    Ui.Get<TextBox>(form, "txtRemark").Text = "Kitchen";
                    Ui.Call(form, "btnSave_Remark_Click", null, EventArgs.Empty);
                    Ui.Wait();
                });
                // No scan happens in the second Run: the list comes only from stored data.
                Ui.Run(() =>
                {
                    var form = Ui.Open<frmTouchSwitch_2D1R>("frmTouchSwitch_2D1R");
                    ComboBox list = Ui.Get<ComboBox>(form, "cboDeviceList");
                    Assert.Equal(new[] { "2-5-TouchSwitch 2D1R" }, list.Items.Cast<string>().ToArray());
                    list.SelectedIndex = 0;
                    Assert.Equal("Living room", Text(form, "txtDescription"));
                    // A restored entry has no scan data: the refresh asks the device.
                    Assert.Equal("", Text(form, "txtMACAddress"));
                    Ui.Call(form, "picRefresh_MouseClick", null, Ui.LeftClick);
                    Ui.Wait();
                    Assert.Equal("02.00.08.03.00.00.02.05", Text(form, "txtMACAddress"));
                    Assert.Equal("Kitchen", Text(form, "txtRemark"));
                });
            }
        }

        [Fact]
        public void SettingsIconOpensTheOtherTabOrAMenuOfTabs()
        {
            Ui.Run(() =>
            {
                // frmSWave has a single other tab, so the settings icon selects tab 1 without a
                // menu.
                var swave = Ui.Open<frmSWave>("frmSWave");
                TabControl tabs = Ui.Get<TabControl>(swave, "tbcDevice");
                Ui.Call(swave, "picSettings_MouseClick", null, Ui.LeftClick);
                Assert.Equal(1, tabs.SelectedIndex);

                var form = Ui.Open<frmTouchSwitch_1D1R>("frmTouchSwitch_1D1R");
                tabs = Ui.Get<TabControl>(form, "tbcDevice");
                Ui.Call(form, "picSettings_MouseClick", null, Ui.LeftClick);
                ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(form, "cmsDevice");
                // The product window's menu has one item fewer than there are tabs; item 1 selects
                // tab 2.
                Assert.Equal(tabs.TabCount - 1, menu.Items.Count);
                menu.Items[1].PerformClick();
                Assert.Equal(2, tabs.SelectedIndex);
            });
        }

        [Fact]
        public void MinimizingHidesToTheTrayAndExitEndsTheProgram()
        {
            Ui.Run(() =>
            {
                // The window is created directly and run by Application.Run, as the program runs
                // it, so exiting ends a real message loop.
                var form = (BaseForm)Program.CreateWindow("frmTrailClick_1D1R");
                bool isBack = false, isInTray = false;
                // All steps run in Shown, inside the loop; the exit call at the end lets
                // Application.Run return.
                form.Shown += (s, e) =>
                {
                    form.WindowState = FormWindowState.Minimized;
                    Ui.Wait(500);
                    Assert.False(form.ShowInTaskbar);
                    isInTray = Ui.Get<NotifyIcon>(form, "nyiApplication").Visible;
                    Ui.Call(form, "nyiApplication_MouseClick", null, Ui.LeftClick);
                    Ui.Wait(500);
                    isBack = form.WindowState == FormWindowState.Normal;
                    Ui.Call(form, "tsmExitSystem_Click", null, EventArgs.Empty);
                };
                Application.Run(form);
                Assert.False(Ui.Get<NotifyIcon>(form, "nyiApplication").Visible);
                form.Dispose();
                // The flags are set inside the loop and asserted only after it ends.
                Assert.True(isInTray);
                Assert.True(isBack);
            });
        }
    }
}
