/*
 * Drives three diagnostic tool windows of a device form through their private event handlers, then
 * checks the text, lists and registry values they leave behind. Each test opens a
 * frmTouchSwitch_1D1R, opens a tool by sending a function key to that form's BaseForm_KeyDown,
 * calls button or menu handlers by name, and uses Ui.Wait before asserting on replies. Every body
 * runs through Ui.Run inside a StandIn scope. The static Variable.subnetID and Variable.deviceID
 * fields are shared with the forms and are set by tests whose tools read them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Products.Tests
{
    public class ToolTests
    {
        /// <summary>
        /// Sends the key to the form's key handler and pumps pending messages so the new window
        /// appears in Application.OpenForms. It then returns the only open form of type T. Single
        /// throws when none or several are open, so a leftover window of that type fails the test.
        /// </summary>
        static T OpenTool<T>(Form form, Keys key) where T : Form
        {
            Ui.Call(form, "BaseForm_KeyDown", form, new KeyEventArgs(key));
            Application.DoEvents();
            return Application.OpenForms.OfType<T>().Single();
        }

        [Fact]
        public void AddressDetectionFindsTheDeviceAndMovesIt()
        {
            using (new StandIn("1:12:2050"))
                Ui.Run(() =>
                {
                    var form = Ui.Open<frmTouchSwitch_1D1R>("frmTouchSwitch_1D1R");
                    Ui.Call(form, "BaseForm_KeyDown", form, new KeyEventArgs(Keys.F7));
                    var tool = OpenTool<frmAddressDetection>(form, Keys.F7);
                    // The asserts expect detection to fill the subnet and device boxes with 1 and
                    // 12.
                    Ui.Call(tool, "btnDetectAddress_Click", null, EventArgs.Empty);
                    Assert.Equal("1", Ui.Get<TextBox>(tool, "txtSubnetID").Text);
                    Assert.Equal("12", Ui.Get<TextBox>(tool, "txtDeviceID").Text);
                    // Changes the device number to 30 before saving, so the refreshed list can
                    // show that the save reached the device.
                    Ui.Get<TextBox>(tool, "txtDeviceID").Text = "30";
                    Ui.Call(tool, "btnSaveAddress_Click", null, EventArgs.Empty);
                    Ui.Wait();
                    Assert.Contains("Information: Data successfully saved!", Ui.Messages);
                    // Clicking the product picture refreshes the device list, which is expected to
                    // hold exactly one entry carrying the new number 30.
                    Ui.Call(form, "picProductPicture_MouseClick", null, Ui.LeftClick);
                    Assert.Equal(new[] { "1-30-TouchSwitch 1D1R" }, Ui.Get<ComboBox>(form, "cboDeviceList").Items.Cast<string>());
                });
        }

        [Fact]
        public void MacManagerReadsAndWritesTheMac()
        {
            using (new StandIn("1:12:2050"))
                Ui.Run(() =>
                {
                    // The MAC tool takes the address from these static fields, so they are set
                    // before it opens.
                    Variable.subnetID = 1;
                    Variable.deviceID = 12;
                    var tool = OpenTool<frmMACManager>(Ui.Open<frmTouchSwitch_1D1R>("frmTouchSwitch_1D1R"), Keys.F8);
                    TextBox current = Ui.Get<TextBox>(tool, "txtCurrentMAC");
                    Ui.Call(tool, "btnReadMAC_Click", null, EventArgs.Empty);
                    Ui.Wait();
                    Assert.Equal("02.00.08.02.00.00.01.0C", current.Text);
                    Ui.Call(tool, "btnCreateNewMAC_Click", null, EventArgs.Empty);
                    Ui.Wait();
                    string created = Ui.Get<TextBox>(tool, "txtNewMAC").Text;
                    // 23 characters is eight two-digit groups plus seven dots, the same layout as
                    // the value read earlier.
                    Assert.Equal(23, created.Length);
                    // Reading the MAC again checks that the newly created MAC was actually
                    // written.
                    Ui.Call(tool, "btnReadMAC_Click", null, EventArgs.Empty);
                    Ui.Wait();
                    Assert.Equal(created, current.Text);
                    // Answers Yes ahead of time to the dialog the save-and-lock handler raises.
                    Ui.Answer = DialogResult.Yes;
                    Ui.Call(tool, "chkSaveAndLockIt_Click", null, EventArgs.Empty);
                    Ui.Wait(300);
                    Assert.False(Ui.Get<ComboBox>(tool, "cboQCCode").Enabled);
                    // The lock flag is read from the Smart Home key under HKLM SOFTWARE. The
                    // subtree is then deleted so later runs start unlocked, which needs write
                    // access to that hive.
                    using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true))
                    {
                        Assert.Equal("True", key.OpenSubKey("Smart Home").GetValue("Is Lock").ToString());
                        key.DeleteSubKeyTree("Smart Home");
                    }
                });
        }

        [Fact]
        public void DebuggerShowsFiltersAndClearsThePackets()
        {
            using (new StandIn("1:12:2050", "1:13:2050"))
                Ui.Run(() =>
                {
                    var form = Ui.Open<frmTouchSwitch_1D1R>("frmTouchSwitch_1D1R");
                    var debugger = OpenTool<frmDebugger>(form, Keys.F9);
                    TextBox text = Ui.Get<TextBox>(debugger, "txtDebug");
                    // Selects a filter from the menu, clears the captured text, then clicks the
                    // picture to send a request and returns what the debugger showed under that
                    // filter.
                    Func<string, string> scan = menuHandler =>
                    {
                        Ui.Call(debugger, menuHandler, null, EventArgs.Empty);
                        Ui.Call(debugger, "tsmClearText_Click", null, EventArgs.Empty);
                        Ui.Call(form, "picProductPicture_MouseClick", null, Ui.LeftClick);
                        return text.Text;
                    };
                    string pc = scan("tsmPC_Click");
                    // With the PC filter, the sent packet and the replies from both addresses all
                    // appear.
                    Assert.Contains("[Send]", pc);
                    Assert.Contains("0D EE EE EE EE A0 00 FF FF 08 02", pc);
                    Assert.Contains("01 0C 08 02 A0 01 EE EE", pc);
                    Assert.Contains("01 0D 08 02 A0 01 EE EE", pc);
                    // The any-devices filter is checked after switching the static device number,
                    // expecting the send and the 01 0C reply to be hidden.
                    Variable.deviceID = 13;
                    string any = scan("tsmAnyDevices_Click");
                    Assert.DoesNotContain("[Send]", any);
                    Assert.DoesNotContain("01 0C 08 02", any);
                    Assert.Contains("01 0D 08 02 A0 01 EE EE", any);
                    // Removing the address limit is expected to capture as many lines as the PC
                    // filter.
                    Assert.Equal(pc.Split('\n').Length, scan("tsmNoAddressLimit_Click").Split('\n').Length);
                    Assert.Equal("", scan("tsmShowCommandData_Click"));
                    // Holding Control and then turning the wheel by one notch of 120 enlarges the
                    // debug text to 15.25.
                    Ui.Call(debugger, "BaseForm_KeyDown", debugger, new KeyEventArgs(Keys.Control | Keys.ControlKey));
                    Ui.Call(debugger, "txtDebug_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120));
                    Assert.Equal(15.25f, text.Font.Size);
                });
        }
    }
}
