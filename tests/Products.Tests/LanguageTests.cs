/*
 * Checks that the product windows take their captions from the database and that language settings
 * are saved, applied and switched. Walked lists the controls the caption lookup walks. One theory
 * runs each window type and asserts non-empty texts, column headers and combo items. Another test
 * edits a caption in frmLanguageSettings and adds a second language, then restores the database in
 * a finally block. Restoring matters because the database persists between tests in a process. A
 * last test checks two unsupported key chords and Escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Products.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// The controls BaseInit captions, walked like BaseForm_Language.InitLanguage.
        /// </summary>
        static IEnumerable<Control> Walked(Control parent)
        {
            // Containers are matched by exact type, so a subclass of Panel or GroupBox is listed
            // but not entered.
            Type[] containers = { typeof(GroupBox), typeof(Panel), typeof(TabControl), typeof(TabPage), typeof(SplitContainer), typeof(SplitterPanel) };
            foreach (Control c in parent.Controls)
            {
                yield return c;
                // Each control is yielded before its children, and only the listed container types
                // are descended into.
                if (containers.Contains(c.GetType()))
                    foreach (Control child in Walked(c)) yield return child;
            }
        }

        [Theory]
        [InlineData("frmTouchSwitch_1D1R")]
        [InlineData("frmTouchSwitch_1D2R")]
        [InlineData("frmTouchSwitch_2D1R")]
        [InlineData("frmTouchSwitch_2R")]
        [InlineData("frmTouchSwitch_3R")]
        [InlineData("frmTrailClick_1D1R")]
        [InlineData("frmTrailClick_1D2R")]
        [InlineData("frmTrailClick_2D1R")]
        [InlineData("frmTrailClick_2R")]
        [InlineData("frmTrailClick_3R")]
        [InlineData("frmSWave")]
        public void EveryCaptionComesFromTheDatabase(string name)
        {
            Ui.Run(() =>
            {
                var form = Ui.Open<Form>(name);
                Assert.NotEqual("", form.Text);
                // Captioned types are also compared exactly; a control of a derived type is not
                // checked.
                Type[] captioned = { typeof(Button), typeof(CheckBox), typeof(Label), typeof(LinkLabel), typeof(RadioButton), typeof(GroupBox), typeof(TabPage) };
                foreach (Control c in Walked(form))
                {
                    if (captioned.Contains(c.GetType())) Assert.True(c.Text != "", c.Name);
                    if (c is DataGridView) Assert.DoesNotContain((c as DataGridView).Columns.Cast<DataGridViewColumn>(), col => col.HeaderText == "");
                    // cboDeviceList is left out because it is filled by a scan, not from the
                    // database.
                    if (c is ComboBox && c.Name != "cboDeviceList") Assert.True((c as ComboBox).Items.Count > 0, c.Name);
                }
            });
        }

        [Fact]
        public void LanguageSettingsSavesAppliesAndSwitches()
        {
            Ui.Run(() =>
            {
                var form = Ui.Open<Form>("frmTouchSwitch_1D1R");
                // The message code is kept so the finally block can restore the original caption.
                string code = DB.ExecuteString("SELECT fMessageCode FROM t_Language_Form WHERE fFormName = 'frmTouchSwitch_1D1R' AND fControlName = 'grpDeviceList'", DB.ConnectType.ct_OLE);
                try
                {
                    var settings = new frmLanguageSettings(form);
                    settings.Show();
                    var grid = Ui.Get<DataGridView>(settings, "dgvLanguage_Form");
                    Assert.Equal("Language Settings", settings.Text);
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["colControlName_Form"].Value == "grpDeviceList");
                    Assert.Equal("Device List", row.Cells["colDefaultText_Form"].Value);
                    row.Cells["colDefaultText_Form"].Value = "Found Devices";
                    Ui.Call(settings, "btnSave_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Information: Saved data successfully!" }, Ui.Messages);
                    settings.Close();
                    // Closing the settings window applies the saved text to the open window.
                    Assert.Equal("Found Devices", Ui.Get<GroupBox>(form, "grpDeviceList").Text);
                    // A list with no stored items keeps its own.
                    Assert.Equal(2, Ui.Get<ComboBox>(form, "cboScene_Resume").Items.Count);
                    // A newly opened window shows the edited caption too, so the change was
                    // stored, not only applied.
                    Assert.Equal("Found Devices", Ui.Get<GroupBox>(Ui.Open<Form>("frmTouchSwitch_1D1R"), "grpDeviceList").Text);

                    // A second language, each text marked, chosen in the settings window.
                    DB.ExecuteNonQuery("INSERT INTO t_Language VALUES(1, 'Second', 0)", DB.ConnectType.ct_OLE);
                    // The second language copies every language 0 message with the prefix "2:", so
                    // any text taken from it is recognisable.
                    DB.ExecuteNonQuery("INSERT INTO t_Language_Message SELECT 1, fMessageCode, '2:' || fMessage FROM t_Language_Message WHERE fLanguage = 0", DB.ConnectType.ct_OLE);
                    settings = new frmLanguageSettings(form);
                    settings.Show();
                    Ui.Get<ComboBox>(settings, "cboLanguage").SelectedIndex = 1;
                    Assert.Equal("2:Language Settings", settings.Text);
                    settings.Close();
                    Assert.Equal("2:Found Devices", Ui.Get<GroupBox>(form, "grpDeviceList").Text);
                    Assert.Equal("2:Trail Click - 1D1R", form.Text);
                }
                finally
                {
                    // These steps remove language 1, make the remaining language the default,
                    // restore the caption by its code and reset the current language.
                    DB.ExecuteNonQuery("DELETE FROM t_Language WHERE fID = 1", DB.ConnectType.ct_OLE);
                    DB.ExecuteNonQuery("DELETE FROM t_Language_Message WHERE fLanguage = 1", DB.ConnectType.ct_OLE);
                    DB.ExecuteNonQuery("UPDATE t_Language SET fDefault = 1", DB.ConnectType.ct_OLE);
                    DB.ExecuteNonQuery("UPDATE t_Language_Message SET fMessage = 'Device List' WHERE fMessageCode = @p0", DB.ConnectType.ct_OLE, code);
                    Variable.language = 0;
                }
            });
        }

        [Fact]
        public void EscClosesAndTwoChordsAreNotProvided()
        {
            Ui.Run(() =>
            {
                var form = Ui.Open<Form>("frmTouchSwitch_1D1R");
                // F10 and F11 with Control, Shift and Alt each give the same refusal message and
                // leave the window open.
                Ui.Call(form, "BaseForm_KeyDown", form, new KeyEventArgs(Keys.F10 | Keys.Control | Keys.Shift | Keys.Alt));
                Ui.Call(form, "BaseForm_KeyDown", form, new KeyEventArgs(Keys.F11 | Keys.Control | Keys.Shift | Keys.Alt));
                Assert.Equal(new[] { "Information: Does not provide this feature!", "Information: Does not provide this feature!" }, Ui.Messages);
                Assert.True(form.Visible);
                Ui.Call(form, "BaseForm_KeyDown", form, new KeyEventArgs(Keys.Escape));
                // Escape disposes the window and hides its tray icon.
                Assert.True(form.IsDisposed);
                Assert.False(Ui.Get<NotifyIcon>(form, "nyiApplication").Visible);
            });
        }
    }
}
