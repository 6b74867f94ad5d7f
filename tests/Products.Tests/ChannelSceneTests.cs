using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Products.Tests
{
    /// <summary>
    /// Channel, Scene and Motor tabs of the TouchSwitch and TrailClick windows: what
    /// a window saves to the stand-in comes back on a read. The windows differ in how many dimmers
    /// and relays they show, so their controls are found by name.
    /// </summary>
    public class ChannelSceneTests
    {
        /// <summary>The ten windows with a Channel and a Scene tab, and their device types.</summary>
        public static TheoryData<string, int> Windows = new TheoryData<string, int>
        {
            { "frmTouchSwitch_1D1R", 2050 }, { "frmTouchSwitch_2D1R", 2051 }, { "frmTouchSwitch_1D2R", 2052 },
            { "frmTouchSwitch_3R", 2053 }, { "frmTouchSwitch_2R", 2054 }, { "frmTrailClick_1D1R", 2000 },
            { "frmTrailClick_2D1R", 2001 }, { "frmTrailClick_1D2R", 2002 }, { "frmTrailClick_3R", 2003 },
            { "frmTrailClick_2R", 2004 }
        };

        static BaseForm_General Open(string window)
        {
            var form = Ui.Open<BaseForm_General>(window);
            Variable.subnetID = 1;
            Variable.deviceID = 12;
            return form;
        }

        static void ShowTab(Form form, string tab)
        {
            Ui.Get<TabControl>(form, "tbcDevice").SelectedTab = Ui.Get<TabPage>(form, tab);
        }

        static T[] Controls<T>(Form form, params string[] prefixes)
        {
            return form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Where(f => typeof(T).IsAssignableFrom(f.FieldType) && prefixes.Any(f.Name.StartsWith))
                .OrderBy(f => f.Name).Select(f => (T)f.GetValue(form)).ToArray();
        }

        static void Click(Form form, string handler)
        {
            Ui.Call(form, handler, null, EventArgs.Empty);
        }

        [Theory, MemberData(nameof(Windows))]
        public void ChannelSettingsAreSavedAndReadBack(string window, int type)
        {
            using (new StandIn("1:12:" + type))
                Ui.Run(() =>
                {
                    var form = Open(window);
                    ShowTab(form, "tpChannel");
                    var numbers = Controls<NumericUpDown>(form, "nudLowerLimit", "nudHigherLimit", "nudSwitchingOn", "nudProtection");
                    var remarks = Controls<TextBox>(form, "txtRemark_");
                    for (int i = 0; i < numbers.Length; i++) numbers[i].Value = 10 + i;
                    for (int i = 0; i < remarks.Length; i++) remarks[i].Text = "Channel " + i;
                    foreach (MethodInfo save in form.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(m => System.Text.RegularExpressions.Regex.IsMatch(m.Name, "^btnSave_(LowerLimit|Remark|SwitchingOn|Protection)\\w*_Click$")))
                        Click(form, save.Name);
                    Ui.Wait();
                    foreach (var number in numbers) number.Value = number.Minimum;
                    foreach (var remark in remarks) remark.Text = "";

                    Click(form, form.GetType().GetMethod("tsmRefresh_All_Click", BindingFlags.NonPublic | BindingFlags.Instance) != null ? "tsmRefresh_All_Click" : "tsmRefresh_Relay_Click");
                    Assert.Equal(Enumerable.Range(10, numbers.Length).Select(i => (decimal)i), numbers.Select(n => n.Value));
                    Assert.Equal(Enumerable.Range(0, remarks.Length).Select(i => "Channel " + i), remarks.Select(t => t.Text));
                });
        }

        [Theory, MemberData(nameof(Windows))]
        public void SceneSettingsAreSavedAndReadBack(string window, int type)
        {
            using (new StandIn("1:12:" + type))
                Ui.Run(() =>
                {
                    var form = Open(window);
                    Ui.Get<NumericUpDown>(form, "nudSceneNO_From").Value = 1;
                    Ui.Get<NumericUpDown>(form, "nudSceneNO_To").Value = 2;
                    ShowTab(form, "tpScene");
                    var grid = Ui.Get<DataGridView>(form, "dgvScene");
                    Assert.Equal(2, grid.Rows.Count);
                    grid.CurrentCell = grid.Rows[0].Cells[0];

                    Click(form, "btnModify_Scene_Remark_Click");
                    grid.Rows[0].Cells["colScene_Remark"].Value = "Evening";
                    Click(form, "btnSave_Scene_Modification_Click");
                    Click(form, "btnModify_Scene_RunningTime_Click");
                    grid.Rows[0].Cells["colScene_RunningTime"].Value = "02:30";
                    Click(form, "btnSave_Scene_Modification_Click");
                    var levels = Controls<NumericUpDown>(form, "nudScene_Dimmer_Intensity");
                    var states = Controls<ComboBox>(form, "cboScene_Relay_ONOFFStatus");
                    for (int i = 0; i < levels.Length; i++) levels[i].Value = 40 + i;
                    for (int i = 0; i < states.Length; i++) states[i].SelectedIndex = 1 - i % 2;
                    Click(form, "btnSave_Scene_Intensity_ONOFFStatus_Click");
                    var resume = Ui.Get<ComboBox>(form, "cboScene_Resume");
                    resume.SelectedIndex = 1;
                    Ui.Get<TextBox>(form, "txtSceneNO").Text = "300";
                    Click(form, "btnSave_Scene_Resume_Click");
                    Assert.Equal("Information: The \"Scene NO.\" must be 0 to 255!", Ui.Messages.Last());
                    Ui.Get<TextBox>(form, "txtSceneNO").Text = "5";
                    Click(form, "btnSave_Scene_Resume_Click");
                    Ui.Wait();
                    resume.SelectedIndex = 0;

                    Ui.Call(form, "ReadAll_Scene");
                    Assert.Equal("Evening", grid.Rows[0].Cells["colScene_Remark"].Value);
                    Assert.Equal("02:30", grid.Rows[0].Cells["colScene_RunningTime"].Value);
                    Assert.Equal(Enumerable.Range(40, levels.Length).Select(i => (decimal)i), levels.Select(n => n.Value));
                    Assert.Equal(Enumerable.Range(0, states.Length).Select(i => 1 - i % 2), states.Select(c => c.SelectedIndex));
                    Assert.Equal(1, resume.SelectedIndex);
                    Assert.Equal("5", Ui.Get<TextBox>(form, "txtSceneNO").Text);

                    // A running time whose reply was missed is saved and edited as 00:00.
                    grid.CurrentCell = grid.Rows[1].Cells["colScene_RunningTime"];
                    grid.CurrentCell.Value = "";
                    Click(form, "btnSave_Scene_Intensity_ONOFFStatus_Click");
                    Click(form, "btnModify_Scene_RunningTime_Click");
                    Ui.Call(form, "dgvScene_CellClick", grid, new DataGridViewCellEventArgs(2, 1));
                    Assert.Equal("00:00", grid.Rows[1].Cells["colScene_RunningTime"].Value);
                });
        }

        [Theory]
        [InlineData("frmTrailClick_3R", 2003)]
        [InlineData("frmTrailClick_2R", 2004)]
        public void MotorSettingIsSavedAndReadBack(string window, int type)
        {
            using (new StandIn("1:12:" + type))
                Ui.Run(() =>
                {
                    var form = Open(window);
                    var motor = Ui.Get<CheckBox>(form, "chkMotor_1_2");
                    var time = Ui.Get<NumericUpDown>(form, "nudMotor_1_2");
                    time.Value = 30;
                    motor.Checked = true;
                    Click(form, "chkMotor_1_2_Click");
                    motor.Checked = false;
                    time.Value = 0;

                    ShowTab(form, "tpMotor");
                    Assert.True(motor.Checked);
                    Assert.Equal(30, time.Value);
                    Assert.Contains("Information: Data successfully saved!", Ui.Messages);
                });
        }
    }
}
