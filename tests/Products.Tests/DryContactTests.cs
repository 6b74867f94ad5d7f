/*
 * Exercises the Dry Contact tab of every product window in Windows against a StandIn process
 * serving device 1-12. Each test seeds device state through Send, then opens the window with Open,
 * which enters the tab only after the seed so the tab's read sees it. It then drives buttons or a
 * modal dialog and compares the grid text flattened by Rows with one expected string. Edit changes
 * cells through the grid's editing control. WithDialog lets a test act inside a modal dialog while
 * the window's handler is blocked showing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Products.Tests
{
    /// <summary>
    /// The Dry Contact tab and its dialogs in every product window, against the stand-in device 1-12.
    /// </summary>
    public class DryContactTests
    {
        /// <summary>
        /// Each name becomes one theory case, so every test in the class runs 11 times, once per
        /// window type.
        /// </summary>
        public static IEnumerable<object[]> Windows()
        {
            foreach (string name in new[] { "frmTouchSwitch_1D1R", "frmTouchSwitch_2D1R", "frmTouchSwitch_1D2R", "frmTouchSwitch_3R", "frmTouchSwitch_2R",
                "frmTrailClick_1D1R", "frmTrailClick_2D1R", "frmTrailClick_1D2R", "frmTrailClick_3R", "frmTrailClick_2R", "frmSWave" })
                yield return new object[] { name };
        }

        /// <summary>
        /// Writes device state directly (as another tool would have done before).
        /// </summary>
        static void Send(ushort code, params byte[] payload)
        {
            // The shared package fields are filled before the socket sends them, addressed to
            // 1-12, the only device these tests start.
            Variable.udpPackage.subnetID = 1;
            Variable.udpPackage.deviceID = 12;
            Variable.udpPackage.operateCode = code;
            Variable.udpPackage.addtional = payload;
            Variable.udpSocket.Send();
            // The pause lets the device apply each write before the next write or the window's
            // read reaches it.
            Ui.Wait(150);
        }

        /// <summary>
        /// Payload is contact byte, status byte, then the text padded with spaces to 20 ASCII
        /// characters; "Hall" gives 2 + 20 = 22 bytes.
        /// </summary>
        static byte[] Remark(byte contact, byte status, string text)
        {
            return new byte[] { contact, status }.Concat(Encoding.ASCII.GetBytes(text.PadRight(20))).ToArray();
        }

        /// <summary>
        /// Opens the window for device 1-12, sends the seed writes, then enters the Dry Contact tab.
        /// </summary>
        static Form Open(string window, Action seed = null)
        {
            // The ids are set after Ui.Open has run Load and before the seed, and the tab is
            // selected last, so entering it reads what the seed wrote.
            Form form = Ui.Open<Form>(window);
            Variable.subnetID = 1;
            Variable.deviceID = 12;
            if (seed != null) seed();
            TabControl tabs = Ui.Get<TabControl>(form, "tbcDevice");
            tabs.SelectedTab = tabs.TabPages["tpDryContact"];
            return form;
        }

        /// <summary>
        /// Flattens a grid: each row's cells in the given column order joined with "|", rows joined
        /// with " / ". A null cell value gives an empty field, as in "1|ON|".
        /// </summary>
        static string Rows(Form form, string grid, params string[] columns)
        {
            return string.Join(" / ", Ui.Get<DataGridView>(form, grid).Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", columns.Select(c => r.Cells[c].Value))));
        }

        /// <summary>
        /// Edits the cell as a user does, through the grid's editing control: picks text in a combo
        /// box cell, types it in a text cell.
        /// </summary>
        static Control Edit(DataGridView grid, int row, string column, string text)
        {
            // Mono ends the first edit and moves to cell 0, 0 when it creates the BindingContext.
            grid.BindingContext.GetType();
            // Moving the current cell first makes BeginEdit open the editor on the wanted cell;
            // true selects its existing text so typed text replaces it.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            if (grid.EditingControl is ComboBox) ((ComboBox)grid.EditingControl).SelectedItem = text;
            else grid.EditingControl.Text = text;
            // The editor is kept before EndEdit, because EditingControl is null once editing ends
            // and callers inspect it afterwards.
            Control editor = grid.EditingControl;
            grid.EndEdit();
            return editor;
        }

        /// <summary>
        /// Runs open, which shows the modal dialog T; a timer runs drive on the dialog and closes it if
        /// it is still open, so that open goes on (the window re-reads).
        /// </summary>
        static void WithDialog<T>(Action open, Action<T> drive) where T : Form
        {
            // Exceptions from drive are held here because the tick runs inside the dialog's modal
            // loop; they are rethrown, with the original as inner exception, once open returns.
            Exception error = null;
            // A Windows Forms timer ticks on this thread, so it fires while open is blocked in the
            // modal dialog.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null) return;
                // The timer is disposed before drive runs, so drive runs at most once.
                timer.Dispose();
                try { drive(dialog); }
                catch (Exception ex) { error = ex; }
                // After drive, the dialog gets time to save and close itself. It is closed only if
                // still open, so open can return and the window can re-read.
                Ui.Wait(600);
                if (!dialog.IsDisposed) dialog.Close();
            };
            timer.Start();
            open();
            if (error != null) throw new Exception(error.Message, error);
        }

        [Theory, MemberData(nameof(Windows))]
        public void EnableIsSavedAndRead(string window)
        {
            using (new StandIn("1:12:2050"))
                Ui.Run(() =>
                {
                    // This test opens the window without Open and uses only the enable checkboxes,
                    // not the Dry Contact grid.
                    Form form = Ui.Open<Form>(window);
                    Variable.subnetID = 1;
                    Variable.deviceID = 12;
                    Ui.Get<CheckBox>(form, "chkEnableDryContact2").Checked = true;
                    Ui.Get<CheckBox>(form, "chkEnableDryContact4").Checked = true;
                    Ui.Call(form, "btnSave_EnableDryContact_Click", null, EventArgs.Empty);
                    Ui.Wait();
                    Ui.Call(form, "tsmRefresh_EnableDryContact_Click", null, EventArgs.Empty);
                    Ui.Wait();
                    // Only boxes 2 and 4 were checked before the save, so after the refresh
                    // re-reads the device the four values read "False True False True".
                    Assert.Equal("False True False True", string.Join(" ", Enumerable.Range(1, 4).Select(i => Ui.Get<CheckBox>(form, "chkEnableDryContact" + i).Checked)));
                    Assert.Contains("Information: Data successfully saved!", Ui.Messages);
                });
        }

        [Theory, MemberData(nameof(Windows))]
        public void ContactsAreReadOnTabEntryAndRefresh(string window)
        {
            using (new StandIn("1:12:2050"))
                Ui.Run(() =>
                {
                    Form form = Open(window, () =>
                    {
                        // All four writes happen before tab entry, so the first assertion checks
                        // what the entry read produced.
                        Send(0xD207, 0, 1, 4, 255);
                        Send(0xD432, 0, 1, 0, 0);
                        Send(0xD220, Remark(0, 0, "Door closed"));
                        Send(0xD20C, 0, 1, 0, 65);
                    });
                    string[] columns = { "colNO", "colType", "colStatus", "colMode", "colRemark", "colDelay" };
                    // A Mechanical Switch contact fills two rows, ON and OFF; the other types fill
                    // one row with status N/A.
                    Assert.Equal("1|Mechanical Switch|ON|N/A||1:5 / 1|Mechanical Switch|OFF|N/A|Door closed|0:0 / 2|Single On|N/A|Dimming Mode||N/A / "
                        + "3|Combination On|N/A|On/Off Mode||N/A / 4|Invalid|N/A|On/Off Mode||N/A", Rows(form, "dgvDryContactInformation", columns));
                    Send(0xD220, Remark(2, 1, "Hall"));
                    Ui.Call(form, "tsmRefresh_DryContact_Remark_Click", null, EventArgs.Empty);
                    // Rows[3] is the third contact's row because the first contact takes rows 0
                    // and 1. Only the remark refresh ran after the new write.
                    Assert.Equal("Hall", Ui.Get<DataGridView>(form, "dgvDryContactInformation").Rows[3].Cells["colRemark"].Value);
                });
        }

        [Theory, MemberData(nameof(Windows))]
        public void ConfirmReadsTheCommandsOfTheRange(string window)
        {
            using (new StandIn("1:12:2050"))
                Ui.Run(() =>
                {
                    Form form = Open(window, () =>
                    {
                        // Only the third and fourth commands are seeded. Command 2 therefore comes
                        // back as "No Function" with ids 0 in the range 2 to 4.
                        Send(0xD207, 4, 0, 0, 0);
                        Send(0xD21E, 0, 1, 2, 2, 1, 20, 3, 1, 255, 255);
                        Send(0xD21E, 0, 1, 3, 4, 1, 21, 2, 60, 0, 90);
                    });
                    Ui.Get<TextBox>(form, "txtCommand_From").Text = "2";
                    Ui.Get<TextBox>(form, "txtCommand_To").Text = "4";
                    // Confirm reads the commands numbered From to To inclusive, one grid row each,
                    // numbered as in the device.
                    Ui.Call(form, "btnConfirm_Click", null, EventArgs.Empty);
                    Assert.Equal("2|0|0|No Function|N/A|N/A|N/A / 3|1|20|On/Off|3(Switch no.)|On(Switch Status)|N/A / 4|1|21|Dimming Channel|2(Cannel No.)|60(Intensity %)|1:30(Running time(mm:ss))",
                        Rows(form, "dgvCommandsOfCurrentDryContact", "colCommand_NO", "colCommand_SubnetID", "colCommand_DeviceID", "colCommand_Type", "colCommand_Parameter1", "colCommand_Parameter2", "colCommand_Parameter3"));
                });
        }

        [Theory, MemberData(nameof(Windows))]
        public void TypeDialogSavesATypeThatTheReReadShows(string window)
        {
            using (new StandIn("1:12:2050"))
                Ui.Run(() =>
                {
                    Form form = Open(window);
                    WithDialog<frmModify_Type>(() => Ui.Call(form, "chkType_Click", null, EventArgs.Empty), dialog =>
                    {
                        // Only dialog row 1 is changed, so after the save only the second contact
                        // differs.
                        Edit(Ui.Get<DataGridView>(dialog, "dgvType"), 1, "colType", "Combination On");
                        Ui.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
                    });
                    // The second contact now shows a single Combination On row, while the
                    // unchanged Mechanical Switch contacts keep their ON and OFF rows.
                    Assert.Equal("1|Mechanical Switch|ON / 1|Mechanical Switch|OFF / 2|Combination On|N/A / 3|Mechanical Switch|ON / 3|Mechanical Switch|OFF / 4|Mechanical Switch|ON / 4|Mechanical Switch|OFF",
                        Rows(form, "dgvDryContactInformation", "colNO", "colType", "colStatus"));
                });
        }

        [Theory, MemberData(nameof(Windows))]
        public void ModeDialogSavesAModeThatTheReReadShows(string window)
        {
            using (new StandIn("1:12:2050"))
                Ui.Run(() =>
                {
                    // The seed gives the contacts mixed types before the Mode dialog opens; the
                    // expected string shows which contacts then have a mode and which show N/A.
                    Form form = Open(window, () => Send(0xD207, 1, 0, 4, 0));
                    WithDialog<frmModify_Mode>(() => Ui.Call(form, "chkMode_Click", null, EventArgs.Empty), dialog =>
                    {
                        Edit(Ui.Get<DataGridView>(dialog, "dgvMode"), 1, "colMode", "Dimming Mode");
                        Ui.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
                    });
                    Assert.Equal("1|On/Off Mode / 2|N/A / 2|N/A / 3|Dimming Mode / 4|N/A / 4|N/A", Rows(form, "dgvDryContactInformation", "colNO", "colMode"));
                });
        }

        [Theory, MemberData(nameof(Windows))]
        public void RemarkDialogSavesARemarkThatTheReReadShows(string window)
        {
            using (new StandIn("1:12:2050"))
                Ui.Run(() =>
                {
                    Form form = Open(window, () => Send(0xD207, 0, 1, 255, 255));
                    WithDialog<frmModify_Remark>(() => Ui.Call(form, "chkRemark_Click", null, EventArgs.Empty), dialog =>
                    {
                        // The editor refuses more than the 20 characters the device keeps.
                        Assert.Equal(20, ((TextBox)Edit(Ui.Get<DataGridView>(dialog, "dgvRemark"), 1, "colRemark", "Door open")).MaxLength);
                        // The save runs inside the dialog; WithDialog closes the dialog if the
                        // save did not, and the window then re-reads.
                        Ui.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
                    });
                    // Dialog row 1 is the first contact's OFF row, so the remark appears only
                    // there.
                    Assert.Equal("1|ON| / 1|OFF|Door open / 2|N/A| / 3|N/A| / 4|N/A|", Rows(form, "dgvDryContactInformation", "colNO", "colStatus", "colRemark"));
                });
        }

        [Theory, MemberData(nameof(Windows))]
        public void DelayDialogSavesADelayThatTheReReadShows(string window)
        {
            using (new StandIn("1:12:2050"))
                Ui.Run(() =>
                {
                    Form form = Open(window, () => Send(0xD207, 0, 1, 255, 255));
                    WithDialog<frmModify_Delay>(() => Ui.Call(form, "chkDelay_Click", null, EventArgs.Empty), dialog =>
                    {
                        DataGridView grid = Ui.Get<DataGridView>(dialog, "dgvDelay");
                        grid.CurrentCell = grid.Rows[1].Cells["colDelay"];
                        // The cell click handler is called with column 2 and row 1, matching the
                        // current cell just set, before the dialog's date picker is set.
                        Ui.Call(dialog, "dgvDelay_CellClick", grid, new DataGridViewCellEventArgs(2, 1));
                        // Only minutes and seconds reach the re-read: 0:02:05 shows as "2:5"; the
                        // date part plays no role in the expected text.
                        Ui.Get<DateTimePicker>(dialog, "date").Value = new DateTime(2000, 1, 1, 0, 2, 5);
                        Ui.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
                    });
                    Assert.Equal("1|ON|0:0 / 1|OFF|2:5 / 2|N/A|N/A / 3|N/A|N/A / 4|N/A|N/A", Rows(form, "dgvDryContactInformation", "colNO", "colStatus", "colDelay"));
                });
        }

        [Theory, MemberData(nameof(Windows))]
        public void CommandSettingsSaveATypeThatTheReReadShows(string window)
        {
            using (new StandIn("1:12:2050"))
                Ui.Run(() =>
                {
                    Form form = Open(window, () => Send(0xD207, 0, 1, 255, 255));
                    DataGridView commands = Ui.Get<DataGridView>(form, "dgvCommandsOfCurrentDryContact");
                    // The double click on row 1 opens the settings for command 2, the row that
                    // later shows the new values.
                    WithDialog<frmSWave_Commands_Settings>(() => Ui.Call(form, "dgvCommandsOfCurrentDryContact_CellDoubleClick", commands, new DataGridViewCellEventArgs(1, 1)), dialog =>
                    {
                        DataGridView grid = Ui.Get<DataGridView>(dialog, "dgvCommands");
                        Edit(grid, 1, "colType", "Recall Scene");
                        Edit(grid, 1, "colSubnetID", "1");
                        Edit(grid, 1, "colDeviceID", "30");
                        grid.CurrentCell = grid.Rows[1].Cells["colParameter2"];
                        // The click handler runs on the Parameter2 cell before typing into it, the
                        // same order a user's click would give.
                        Ui.Call(dialog, "dgvCommands_CellClick", grid, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, 1));
                        Edit(grid, 1, "colParameter2", "300");
                        // 300 is refused for a scene number and the cell shows "0(Scene no.)"; the
                        // next edit then enters 5.
                        Assert.Equal("0(Scene no.)", grid.Rows[1].Cells["colParameter2"].Value);
                        Edit(grid, 1, "colParameter2", "5");
                        Ui.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
                    });
                    // Parameter1 was never edited, so its "1(Area no.)" text comes from the Recall
                    // Scene type itself. Commands 1 and 3 stay unchanged.
                    Assert.Equal("1|No Function|N/A|N/A / 2|Recall Scene|1(Area no.)|5(Scene no.) / 3|No Function|N/A|N/A",
                        Rows(form, "dgvCommandsOfCurrentDryContact", "colCommand_NO", "colCommand_Type", "colCommand_Parameter1", "colCommand_Parameter2"));
                    // Subnet and device ids are checked one by one as strings, the form in which
                    // the grid holds them.
                    Assert.Equal("1", commands.Rows[1].Cells["colCommand_SubnetID"].Value);
                    Assert.Equal("30", commands.Rows[1].Cells["colCommand_DeviceID"].Value);
                });
        }
    }
}
