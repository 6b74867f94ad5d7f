/*
 * Lets the user edit a table of commands copied from a caller's grid and sends each changed row to
 * the device as a ten-byte packet. Load copies the rows in. Clicking a parameter cell lays a combo
 * box, a numeric/scroll pair or a time picker over it, and that editor's handler writes both a
 * display text and the hidden ID columns that Save packs into bytes. Typed parameters lose their
 * bracketed label when editing begins and are clamped and relabelled when it ends. Save sends
 * every row whose status is above zero, and packets with operate code 0xD21F set that row's status
 * to normal or error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Products
{
    /// <summary>
    /// Derives from BaseForm_Language: Load calls its BaseInit, and _OnDataArrival overrides one of
    /// its methods to handle arriving data. All editing state lives in dgvCommands, and every
    /// handler reaches cells through column-name strings, so renaming a column in
    /// InitializeComponent means changing the literals in every method too. Each parameter has a
    /// visible text column and a hidden ID column. Save sends only the ID columns, so every write
    /// to a display text has to be paired with a write to its ID.
    /// </summary>
    public class frmSWave_Commands_Settings : BaseForm_Language
    {
        #region VariableDefine
        private GroupBox grpCommandsSettings;
        /// <summary>
        /// Working copy of the commands. Its columns hold the number, target subnet and device, a
        /// hidden type ID beside a Type combo column, each parameter as a hidden ID plus a visible
        /// text, Parameter3's ID split into high and low bytes, and a hidden status number beside
        /// its icon.
        /// </summary>
        private DataGridView dgvCommands;
        /// <summary>
        /// Holds the caller's grid, passed to the constructor, which replaces the empty grid
        /// created by this initializer. It is only read, in Load, through its colCommand_* columns,
        /// so edits made on this form never flow back into it.
        /// </summary>
        private DataGridView dgv = new DataGridView();
        /// <summary>
        /// Together with numeric, forms a two-part intensity editor laid over a Parameter2 cell:
        /// numeric takes the left third of the cell and scroll the right two thirds, and each one's
        /// ValueChanged handler copies its value into the other and into the row.
        /// </summary>
        private HScrollBar scroll = new HScrollBar();
        private NumericUpDown numeric = new NumericUpDown();
        /// <summary>
        /// Time picker laid over Parameter3 cells whose third parameter is a running time. Only its
        /// minute and second fields are used, and date_ValueChanged packs them into the Parameter3
        /// high and low bytes.
        /// </summary>
        private DateTimePicker date = new DateTimePicker();
        /// <summary>
        /// This and the combo boxes below are not placed on the form by InitializeComponent.
        /// CellClick parents one of them to dgvCommands, sizes it to the clicked cell and shows it,
        /// and CellLeave hides them all again. Their item lists are filled once, in InitComboBox,
        /// during Load.
        /// </summary>
        private ComboBox cboPanelControl = new ComboBox();
        private ComboBox cboACPower = new ComboBox();
        /// <summary>
        /// The cooling, heating and auto setpoint boxes and cboDryTemperature get the temperature
        /// list built in code, not database rows. Their handlers store the selected position as the
        /// ID rather than a looked-up number.
        /// </summary>
        private ComboBox cboACCoolingSetpoint = new ComboBox();
        private ComboBox cboACFANSpeed = new ComboBox();
        private ComboBox cboACMode = new ComboBox();
        private ComboBox cboACHeatingSetpoint = new ComboBox();
        private ComboBox cboACAutoSetpoint = new ComboBox();
        private ComboBox cboUniversalSwitch = new ComboBox();
        private ComboBox cboCurtainSwitch = new ComboBox();
        private ComboBox cboSMSControl = new ComboBox();
        private ComboBox cboIRReceiver = new ComboBox();
        private ComboBox cboLockKeyOfPanel = new ComboBox();
        private ComboBox cboLCDBacklight = new ComboBox();
        private ComboBox cboLockACPage = new ComboBox();
        private ComboBox cboDryTemperature = new ComboBox();
        private ComboBox cboFloorHeatingPower = new ComboBox();
        private ComboBox cboFloorHeatingMode = new ComboBox();
        private ComboBox cboSecurityModule = new ComboBox();
        private ComboBox cboZoneAudio2 = new ComboBox();
        private ComboBox cboSourceControl = new ComboBox();
        private ComboBox cboPlayMode = new ComboBox();
        private ComboBox cboPlayListRadioChannel = new ComboBox();
        private ComboBox cboPlayControl = new ComboBox();
        private ComboBox cboVolumeControl = new ComboBox();
        /// <summary>
        /// Filled with the VOL list built in code; its handler turns the selected position into the
        /// Parameter3 high and low bytes.
        /// </summary>
        private ComboBox cboVOL = new ComboBox();
        /// <summary>
        /// cboTREBLE and cboBASS share the Reduce/Raise VOL database list and put the looked-up ID
        /// into Parameter3's high byte.
        /// </summary>
        private ComboBox cboTREBLE = new ComboBox();
        private ComboBox cboBASS = new ComboBox();
        private GroupBox grpSynchronouslyOption;
        private Button btnSave;
        private Button btnCancel;
        /// <summary>
        /// Sync options: while one of these is ticked, CellValueChanged copies a changed value in
        /// its columns from the edited row to the other rows. chkSync_All and the six single boxes
        /// keep each other's state in line through their Click handlers.
        /// </summary>
        private CheckBox chkSync_SubnetID;
        private CheckBox chkSync_All;
        private CheckBox chkSync_Parameter3;
        private CheckBox chkSync_Parameter2;
        private CheckBox chkSync_Parameter1;
        private CheckBox chkSync_Type;
        private CheckBox chkSync_DeviceID;
        /// <summary>
        /// Guard read by dgvCommands_CellValueChanged. Code sets it to true around cell writes that
        /// must neither mark a row modified nor start sync copying, and back to false afterwards.
        /// It starts true, and Load clears it only after the rows and lists are filled.
        /// </summary>
        private bool pain = true;
        /// <summary>
        /// Hidden picture boxes used only as image sources: their images are copied into colStatus
        /// cells to show the normal, modified or error state of a row.
        /// </summary>
        private PictureBox picError;
        private PictureBox picModify;
        private PictureBox picNormal;
        /// <summary>
        /// colNO holds the one-based command number shown to the user. Save sends it minus one, and
        /// _OnDataArrival adds one to the index in a reply before it compares.
        /// </summary>
        private DataGridViewTextBoxColumn colNO;
        private DataGridViewTextBoxColumn colSubnetID;
        private DataGridViewTextBoxColumn colDeviceID;
        /// <summary>
        /// Hidden column holding the numeric type as text. CellClick, CellBeginEdit and CellEndEdit
        /// byte.Parse it before they choose an editor, so it must always hold a value from 0 to
        /// 255.
        /// </summary>
        private DataGridViewTextBoxColumn colTypeID;
        /// <summary>
        /// Its items are the S-Wave descriptions filled in InitComboBox. A change of type is caught
        /// through the editing control that the EditingControlShowing hook subscribes to.
        /// </summary>
        private DataGridViewComboBoxColumn colType;
        /// <summary>
        /// Hidden ID columns hold the numbers Save sends. The visible Parameter columns hold texts
        /// such as 1(Area no.) or On(Switch Status), and handlers write each text together with its
        /// ID.
        /// </summary>
        private DataGridViewTextBoxColumn colParameter1ID;
        private DataGridViewTextBoxColumn colParameter1;
        private DataGridViewTextBoxColumn colParameter2ID;
        private DataGridViewTextBoxColumn colParameter2;
        /// <summary>
        /// Parameter3 travels as two bytes. Values that need both bytes, such as a running time in
        /// seconds or a play-list number, are split as value / 256 and value % 256.
        /// </summary>
        private DataGridViewTextBoxColumn colParameter3ID_High;
        private DataGridViewTextBoxColumn colParameter3ID_Low;
        private DataGridViewTextBoxColumn colParameter3;
        /// <summary>
        /// Hidden status number: 0 normal, 1 modified, 2 error. Save sends rows whose value is
        /// above 0. After Load, only _OnDataArrival sets it back to 0.
        /// </summary>
        private DataGridViewTextBoxColumn colStatus_Value;
        /// <summary>
        /// Image column that mirrors colStatus_Value with the picNormal, picModify or picError
        /// image.
        /// </summary>
        private DataGridViewImageColumn colStatus;

        /// <summary>
        /// Type text shown when the Type editing control appeared, updated after each applied
        /// change. Type_ValueChanged compares against it, so it resets the parameters only when the
        /// type really changes.
        /// </summary>
        private string currentType = string.Empty;
        /// <summary>
        /// The dryContactNO and status given to the constructor are written into bytes 0 and 1 of
        /// every packet Save sends. A reply is matched to a row only when its bytes 1 and 2 equal
        /// them.
        /// </summary>
        private byte dryContactNO = 0;
        private byte status = 0;
        #endregion

        /// <summary>
        /// Takes the grid to copy commands from and the two bytes that identify this command set on
        /// the device. The events are wired after InitializeComponent because the controls they
        /// hook are created there.
        /// </summary>
        public frmSWave_Commands_Settings(DataGridView dgv, byte dryContactNO, byte status)
        {
            InitializeComponent();

            // Only a reference is kept; the rows are not read until Load runs.
            this.dgv = dgv;
            this.dryContactNO = dryContactNO;
            this.status = status;
            // add event
            this.Load += new EventHandler(frmSWave_Commands_Settings_Load);
            // Type edits are caught on the combo editing control each time it is shown, so
            // parameter defaults follow the user's pick while the Type cell is still being edited.
            this.dgvCommands.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvCommands_EditingControlShowing);
            this.dgvCommands.CellClick += new DataGridViewCellEventHandler(dgvCommands_CellClick);
            // CellLeave hides whichever overlay CellClick showed. The overlays write into the row
            // as they change, so hiding them loses nothing.
            this.dgvCommands.CellLeave += new DataGridViewCellEventHandler(dgvCommands_CellLeave);
            // Begin and end edit work as a pair. Begin strips the label from a typed parameter so
            // the user edits a bare number; end validates that number, puts the label back and
            // fills the hidden ID.
            this.dgvCommands.CellBeginEdit += new DataGridViewCellCancelEventHandler(dgvCommands_CellBeginEdit);
            this.dgvCommands.CellEndEdit += new DataGridViewCellEventHandler(dgvCommands_CellEndEdit);
            // CellValueChanged drives sync copying and modified marking for every cell write made
            // while pain is false, including the writes made by this form's own handlers.
            this.dgvCommands.CellValueChanged += new DataGridViewCellEventHandler(dgvCommands_CellValueChanged);
            // All six single sync boxes share one handler, which recolours the box and keeps
            // chkSync_All consistent. chkSync_All has its own handler that pushes its state down
            // to them.
            this.chkSync_SubnetID.Click += new EventHandler(Sync_Click);
            this.chkSync_DeviceID.Click += new EventHandler(Sync_Click);
            this.chkSync_Type.Click += new EventHandler(Sync_Click);
            this.chkSync_Parameter1.Click += new EventHandler(Sync_Click);
            this.chkSync_Parameter2.Click += new EventHandler(Sync_Click);
            this.chkSync_Parameter3.Click += new EventHandler(Sync_Click);
            this.chkSync_All.Click += new EventHandler(chkSync_All_Click);
            // Only Save gets a handler here. Cancel relies on the DialogResult.Cancel and
            // CancelButton settings made in InitializeComponent. Save does not close the form.
            this.btnSave.Click += new EventHandler(btnSave_Click);
        }

        /// <summary>
        /// Builds dgvCommands from the caller's grid, one new row per source row in the same order,
        /// then fills every list. pain is true throughout, so none of these writes counts as a user
        /// change.
        /// </summary>
        private void frmSWave_Commands_Settings_Load(object sender, EventArgs e)
        {
            base.BaseInit();
            // Set again here because Load must never mark rows modified, whatever state pain was
            // in before.
            this.pain = true;
            foreach (DataGridViewRow row in this.dgv.Rows)
            {
                // Rows.Add(1) appends one empty row, and the lines below address it as the last
                // row. That works because AllowUserToAddRows is false; otherwise the last row
                // would be the new-row placeholder.
                this.dgvCommands.Rows.Add(1);
                // Values are copied as objects, column by column. The source grid must have every
                // colCommand_* column named here, or the Cells indexer throws.
                this.dgvCommands.Rows[this.dgvCommands.Rows.Count - 1].Cells["colNO"].Value = row.Cells["colCommand_NO"].Value;
                this.dgvCommands.Rows[this.dgvCommands.Rows.Count - 1].Cells["colSubnetID"].Value = row.Cells["colCommand_SubnetID"].Value;
                this.dgvCommands.Rows[this.dgvCommands.Rows.Count - 1].Cells["colDeviceID"].Value = row.Cells["colCommand_DeviceID"].Value;
                this.dgvCommands.Rows[this.dgvCommands.Rows.Count - 1].Cells["colTypeID"].Value = row.Cells["colCommand_TypeID"].Value;
                this.dgvCommands.Rows[this.dgvCommands.Rows.Count - 1].Cells["colType"].Value = row.Cells["colCommand_Type"].Value;
                this.dgvCommands.Rows[this.dgvCommands.Rows.Count - 1].Cells["colParameter1ID"].Value = row.Cells["colCommand_Parameter1ID"].Value;
                this.dgvCommands.Rows[this.dgvCommands.Rows.Count - 1].Cells["colParameter1"].Value = row.Cells["colCommand_Parameter1"].Value;
                this.dgvCommands.Rows[this.dgvCommands.Rows.Count - 1].Cells["colParameter2ID"].Value = row.Cells["colCommand_Parameter2ID"].Value;
                this.dgvCommands.Rows[this.dgvCommands.Rows.Count - 1].Cells["colParameter2"].Value = row.Cells["colCommand_Parameter2"].Value;
                this.dgvCommands.Rows[this.dgvCommands.Rows.Count - 1].Cells["colParameter3ID_High"].Value = row.Cells["colCommand_Parameter3ID_High"].Value;
                this.dgvCommands.Rows[this.dgvCommands.Rows.Count - 1].Cells["colParameter3ID_Low"].Value = row.Cells["colCommand_Parameter3ID_Low"].Value;
                this.dgvCommands.Rows[this.dgvCommands.Rows.Count - 1].Cells["colParameter3"].Value = row.Cells["colCommand_Parameter3"].Value;
                // Every copied row starts as normal (status 0), so nothing is sent until the user
                // or a sync copy changes it.
                this.dgvCommands.Rows[this.dgvCommands.Rows.Count - 1].Cells["colStatus_Value"].Value = 0;
                this.dgvCommands.Rows[this.dgvCommands.Rows.Count - 1].Cells["colStatus"].Value = this.picNormal.Image;
            }

            // Also fills colType's items, which the Type cells copied above are checked against
            // once the grid displays them.
            InitComboBox();
            // From here on, every cell write, whether made by the user or by a handler, goes
            // through the sync and modified logic in CellValueChanged.
            this.pain = false;
        }

        /// <summary>
        /// Handles incoming data and uses only operate code 0xD21F. The payload is read as byte 0,
        /// which picks normal (0xF8) or error; bytes 1 and 2, which must equal dryContactNO and
        /// status; and byte 3, the zero-based command index. The payload must carry at least four
        /// bytes. Example: with dryContactNO 2 and status 1, a payload F8 02 01 04 sets the row
        /// with NO 5 to normal.
        /// </summary>
        protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional)
        {
            // checks
            if (operateCode != 0xD21F) return;
            DataGridViewRow selectedRow = null;
            // Linear search that stops at the first match; NO values are expected to be unique
            // across rows.
            foreach (DataGridViewRow row in this.dgvCommands.Rows)
            {
                // The first two tests do not depend on the row, so if they fail no row can match.
                // The third turns the zero-based index into the one-based NO, the reverse of
                // Save's NO - 1. colNO must hold text that byte.Parse accepts.
                if (this.dryContactNO == addtional[1] && this.status == addtional[2] && byte.Parse(row.Cells["colNO"].Value.ToString()) == addtional[3] + 1)
                {
                    selectedRow = row;
                    break;
                }
            }
            // Replies for another command set, or for a NO that is not in the grid, are ignored.
            if (selectedRow == null) return;
            // show status
            this.pain = true;
            // 0xF8 in byte 0 returns the row to normal, so Save skips it next time. Any other
            // value sets status 2, which Save sends again.
            if (addtional[0] == 0xF8)
            {
                selectedRow.Cells["colStatus_Value"].Value = 0;
                selectedRow.Cells["colStatus"].Value = this.picNormal.Image;
            }
            else
            {
                selectedRow.Cells["colStatus_Value"].Value = 2;
                selectedRow.Cells["colStatus"].Value = this.picError.Image;
            }
            this.pain = false;
        }

        #region InitComboBox
        /// <summary>
        /// Fills colType with every S-Wave description and each overlay combo with its list.
        /// Several boxes share the On Off list. The four temperature boxes and cboVOL get lists
        /// built in code.
        /// </summary>
        private void InitComboBox()
        {
            DataRow[] drs = null;

            // DataTable.Select with a filter string returns the matching rows. Their fDescription
            // texts become the Type choices, and Type_ValueChanged maps a chosen text back to its
            // number with GetKeyFunctionID and the same S-Wave name.
            drs = Variable.dtKeyFunction.Select("fType = 'S-Wave'");
            this.colType.Items.Clear();
            foreach (DataRow r in drs)
            {
                this.colType.Items.Add(r["fDescription"].ToString());
            }
            // Each list name here is paired with the name its SelectedIndexChanged handler passes
            // to GetKeyFunctionID. For example, cboACPower is filled from On Off and
            // cboACPower_SelectedIndexChanged looks its text up in On Off, so changing one name
            // means changing the other.
            InitComboBoxByDB(cboPanelControl, "Panel Control");
            InitComboBoxByDB(cboACPower, "On Off");
            // cboACFANSpeed and cboACMode are filled from the database, but their handlers store
            // the selected position as the ID. The order of these items is therefore what gets
            // sent.
            InitComboBoxByDB(cboACFANSpeed, "AC FAN Speed");
            InitComboBoxByDB(cboACMode, "AC Mode");
            InitComboBoxByDB(cboUniversalSwitch, "On Off");
            InitComboBoxByDB(cboCurtainSwitch, "Stop On Off");
            InitComboBoxByDB(cboSMSControl, "SMS Control");
            InitComboBoxByDB(cboIRReceiver, "On Off");
            InitComboBoxByDB(cboLockKeyOfPanel, "On Off");
            InitComboBoxByDB(cboLCDBacklight, "On Off");
            InitComboBoxByDB(cboLockACPage, "On Off");
            InitComboBoxByDB(cboFloorHeatingPower, "On Off");
            InitComboBoxByDB(cboFloorHeatingMode, "Floor Heating Mode");
            InitComboBoxByDB(cboSecurityModule, "Security Module");
            InitComboBoxByDB(cboSourceControl, "Source Control");
            InitComboBoxByDB(cboPlayMode, "Play Mode");
            InitComboBoxByDB(cboPlayListRadioChannel, "Play List/Radio Channel");
            InitComboBoxByDB(cboPlayControl, "Play Control");
            InitComboBoxByDB(cboVolumeControl, "Volume Control");
            InitComboBoxByDB(cboZoneAudio2, "Zone-Audio 2");
            // TREBLE and BASS reuse the Reduce/Raise VOL rows, and their handlers look the ID up
            // in that same list.
            InitComboBoxByDB(cboTREBLE, "Reduce/Raise VOL");
            InitComboBoxByDB(cboBASS, "Reduce/Raise VOL");
            // Four boxes take the default Temperature list; cboVOL asks for the VOL list.
            InitComboBoxByDefault(cboACCoolingSetpoint);
            InitComboBoxByDefault(cboACHeatingSetpoint);
            InitComboBoxByDefault(cboACAutoSetpoint);
            InitComboBoxByDefault(cboDryTemperature);
            InitComboBoxByDefault(cboVOL, "VOL");
        }

        /// <summary>
        /// Replaces cbo's items with the fDescription of every dtKeyFunction row whose fType equals
        /// type. The name is spliced between single quotes in the filter, so it must not contain a
        /// quote itself. A name with no rows leaves the box empty.
        /// </summary>
        private void InitComboBoxByDB(ComboBox cbo, string type)
        {
            DataRow[] drs = Variable.dtKeyFunction.Select("fType = '" + type + "'");
            cbo.Items.Clear();
            foreach (DataRow r in drs)
            {
                cbo.Items.Add(r["fDescription"].ToString());
            }
        }

        /// <summary>
        /// Builds fixed lists in code. Temperature gives 86 items: 0C to 30C at positions 0–30,
        /// then 32F to 86F at positions 31–85. VOL gives 82 items. Any other name returns without
        /// touching the box.
        /// </summary>
        private void InitComboBoxByDefault(ComboBox cbo, string def = "Temperature")
        {
            switch (def)
            {
                case "Temperature":
                    cbo.Items.Clear();
                    for (int i = 0; i <= 30; i++)
                    {
                        cbo.Items.Add(i.ToString() + "C");
                    }
                    // The Fahrenheit run starts at 32, so no item reads 31F, and position 31
                    // already holds 32F.
                    for (int i = 32; i <= 86; i++)
                    {
                        cbo.Items.Add(i.ToString() + "F");
                    }
                    break;
                case "VOL":
                    cbo.Items.Clear();
                    cbo.Items.Add("Reduce VOL");
                    cbo.Items.Add("Raise VOL");
                    // Positions 0 and 1 are Reduce VOL and Raise VOL. Then i counts down from 79
                    // to 0, so the percentages rise from 0% at position 2 to 100% at position 81.
                    // Example: i = 40 gives round(39 / 79 * 100) = 49%, at position 41.
                    for (int i = 79; 0 <= i; i--)
                    {
                        // Math.Round rounds exact halves to even, but 100 * (79 - i) / 79 can only
                        // be a whole or non-half value here because 79 is prime, so every label is
                        // the nearest whole percent.
                        cbo.Items.Add("VOL: " + Math.Round((79 - i) / (double)79 * 100) + "%");
                    }
                    break;
                // Unknown names return early, and the items already in the box are kept.
                default:
                    return;
            }
        }
        #endregion

        // edit
        #region Type Value Changed
        private void dgvCommands_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only the Type column is hooked. The grid reuses one editing control, so removing the
            // handler before adding it keeps a single subscription instead of adding one more on
            // every edit.
            if (dgvCommands.CurrentCell.OwningColumn.Name == "colType")
            {
                // Taken before the user picks anything, so it is the row's type at the start of
                // the edit.
                this.currentType = (e.Control as ComboBox).Text;
                (e.Control as ComboBox).SelectedIndexChanged -= new EventHandler(Type_ValueChanged);
                (e.Control as ComboBox).SelectedIndexChanged += new EventHandler(Type_ValueChanged);
                (e.Control as ComboBox).TextChanged -= new EventHandler(Type_ValueChanged);
                (e.Control as ComboBox).TextChanged += new EventHandler(Type_ValueChanged);
            }
        }

        /// <summary>
        /// Runs on both SelectedIndexChanged and TextChanged of the Type editor, so a single pick
        /// can arrive twice. The first call updates currentType, so the second finds the text
        /// unchanged and leaves the new defaults alone.
        /// </summary>
        private void Type_ValueChanged(object sender, EventArgs e)
        {
            // The editor's text is mapped back to its S-Wave type number. A result of -1 leaves
            // the row as it is.
            int result = Function.GetKeyFunctionID("S-Wave", (sender as ComboBox).Text);
            if (result != -1)
            {
                // The hidden type ID is rewritten on every call, even when the type did not
                // change, so colTypeID always follows what the editor shows.
                dgvCommands.CurrentRow.Cells["colTypeID"].Value = result.ToString();
                if (currentType != (sender as ComboBox).Text)
                {
                    // Every parameter is first reset to ID 255 with text N/A. The switch below
                    // then overwrites only what the new type uses, so anything it does not set
                    // stays marked unused. Types with no case keep this all-unused state.
                    dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = "255";
                    dgvCommands.CurrentRow.Cells["colParameter1"].Value = "N/A";
                    dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "255";
                    dgvCommands.CurrentRow.Cells["colParameter2"].Value = "N/A";
                    dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = "255";
                    dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = "255";
                    dgvCommands.CurrentRow.Cells["colParameter3"].Value = "N/A";
                    switch (result)
                    {
                        // Type 3 restates the same unused values as the reset above. CellClick
                        // also keeps every cell but Type read-only for this type.
                        case 3:
                            dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = "255";
                            dgvCommands.CurrentRow.Cells["colParameter1"].Value = "N/A";
                            dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "255";
                            dgvCommands.CurrentRow.Cells["colParameter2"].Value = "N/A";
                            dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = "255";
                            dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = "255";
                            dgvCommands.CurrentRow.Cells["colParameter3"].Value = "N/A";
                            break;
                        // Type 13: a bare number in Parameter1 and a running time in Parameter3
                        // that starts at 0 seconds, with both bytes 0. Parameter2 stays unused.
                        case 13:
                            dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = "1";
                            dgvCommands.CurrentRow.Cells["colParameter1"].Value = "1";
                            dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "255";
                            dgvCommands.CurrentRow.Cells["colParameter2"].Value = "N/A";
                            dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter3"].Value = "0:0(Running time(mm:ss))";
                            break;
                        // Types 0 and 1 start at area 1 with scene or sequence 0, and Parameter3
                        // keeps the reset N/A. These texts carry a bracketed label, which
                        // CellBeginEdit strips and CellEndEdit restores.
                        case 0:
                            dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = "1";
                            dgvCommands.CurrentRow.Cells["colParameter1"].Value = "1(Area no.)";
                            dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter2"].Value = "0(Scene no.)";
                            break;
                        case 1:
                            dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = "1";
                            dgvCommands.CurrentRow.Cells["colParameter1"].Value = "1(Area no.)";
                            dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter2"].Value = "0(Sequence no.)";
                            break;
                        // Type 2 starts at switch 1 Off and type 7 at switch 1 Stop. CellClick
                        // reopens Parameter2 through the switch combos, which match the text
                        // before the bracket.
                        case 2:
                            dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = "1";
                            dgvCommands.CurrentRow.Cells["colParameter1"].Value = "1(Switch no.)";
                            dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter2"].Value = "Off(Switch Status)";
                            break;
                        // Type 4 starts with channel 1, intensity 0 and a zero running time. These
                        // match the editors CellClick opens: the numeric/scroll pair for
                        // Parameter2 and the time picker for Parameter3.
                        case 4:
                            dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = "1";
                            dgvCommands.CurrentRow.Cells["colParameter1"].Value = "1(Channel No.)";
                            dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter2"].Value = "0(Intensity %)";
                            dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter3"].Value = "0:0(Running time(mm:ss))";
                            break;
                        case 7:
                            dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = "1";
                            dgvCommands.CurrentRow.Cells["colParameter1"].Value = "1(Switch no.)";
                            dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter2"].Value = "Stop(Switch Status)";
                            break;
                        // Type 9's Parameter1 is picked from the SMS Control list and starts as
                        // Invalid with ID 0. Parameter2 is a typed number that starts at 1.
                        case 9:
                            dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter1"].Value = "Invalid";
                            dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "1";
                            dgvCommands.CurrentRow.Cells["colParameter2"].Value = "1(No.)";
                            break;
                        // Type 10's Parameter1 is picked from the Panel Control list. Picking an
                        // item there rewrites Parameter2, and for one function Parameter3, to suit
                        // it.
                        case 10:
                            dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter1"].Value = "Invalid";
                            break;
                        // Types 5 and 6 put 255 in Parameter1 with fixed text and offer no editor
                        // for it. Type 6 also gets an intensity and a running time, like type 4.
                        case 5:
                            dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = "255";
                            dgvCommands.CurrentRow.Cells["colParameter1"].Value = "All areas";
                            dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter2"].Value = "0(Scene no.)";
                            break;
                        case 6:
                            dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = "255";
                            dgvCommands.CurrentRow.Cells["colParameter1"].Value = "All channels";
                            dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter2"].Value = "0(Intensity %)";
                            dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = "0";
                            dgvCommands.CurrentRow.Cells["colParameter3"].Value = "0:0(Running time(mm:ss))";
                            break;
                        // Type 18 starts with Source Control and SD Card, both with ID 1. These
                        // IDs are written directly here rather than looked up.
                        case 18:
                            dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = "1";
                            dgvCommands.CurrentRow.Cells["colParameter1"].Value = "Source Control";
                            dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "1";
                            dgvCommands.CurrentRow.Cells["colParameter2"].Value = "SD Card";
                            break;
                    }
                    // Recording the applied type stops the second event of the same pick from
                    // redoing the reset.
                    this.currentType = (sender as ComboBox).Text;
                }
            }
        }
        #endregion Type Value Changed

        #region Cell Click
        /// <summary>
        /// Decides which cells of the clicked row may be typed into, then lays the matching overlay
        /// editor over a parameter cell and seeds it from the cell text. The editor is chosen by
        /// column, then by type ID, then by Parameter1 ID for types 10 and 18, and by Parameter2 ID
        /// for Volume Control. Each overlay's handler is called once right after it is shown, so
        /// the row at once holds the editor's starting value in both text and ID.
        /// </summary>
        private void dgvCommands_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks carry row index -1 and are ignored.
            if (e.RowIndex != -1)
            {
                // All three ID cells of the current row are parsed on every click, in any column,
                // so each must hold text byte.Parse accepts or this throws.
                byte type = byte.Parse(this.dgvCommands.CurrentRow.Cells["colTypeID"].Value.ToString());
                byte parameter1ID = byte.Parse(this.dgvCommands.CurrentRow.Cells["colParameter1ID"].Value.ToString());
                byte parameter2ID = byte.Parse(this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value.ToString());
                // Type 3 has no parameters, so every cell but Type is locked. Other types start
                // with only Subnet ID, Device ID and Type writable, and the switch below unlocks
                // the parameter cells that take typed numbers. ReadOnly set here stays on that
                // cell after the click.
                if (type == 3)
                {
                    if (this.dgvCommands.CurrentCell.OwningColumn.Name != "colType")
                    {
                        this.dgvCommands.CurrentCell.ReadOnly = true;
                    }
                }
                else
                {
                    if(this.dgvCommands.CurrentCell.OwningColumn.Name != "colSubnetID" &&
                       this.dgvCommands.CurrentCell.OwningColumn.Name != "colDeviceID" &&
                       this.dgvCommands.CurrentCell.OwningColumn.Name != "colType")
                    {
                        this.dgvCommands.CurrentCell.ReadOnly = true;
                    }
                    else
                    {
                        this.dgvCommands.CurrentCell.ReadOnly = false;
                    }
                }
                // cutOverflow false returns the whole cell rectangle even when part of it is
                // scrolled out of view, so overlays keep the full cell size. The coordinates are
                // relative to the grid, which is why each overlay is parented to dgvCommands.
                Rectangle rec = this.dgvCommands.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                string tempValue;
                switch (this.dgvCommands.CurrentCell.OwningColumn.Name)
                { 
                    case "colParameter1":
                        switch (type)
                        { 
                            case 3:
                                break;
                            case 13:
                                // Types 13, 0, 1, 2, 4 and 7 take Parameter1 as a typed number, so
                                // the cell is unlocked and CellBeginEdit and CellEndEdit handle
                                // it.
                                this.dgvCommands.CurrentCell.ReadOnly = false;
                                break;
                            case 0:
                                this.dgvCommands.CurrentCell.ReadOnly = false;
                                break;
                            case 1:
                                this.dgvCommands.CurrentCell.ReadOnly = false;
                                break;
                            case 2:
                                this.dgvCommands.CurrentCell.ReadOnly = false;
                                break;
                            case 4:
                                this.dgvCommands.CurrentCell.ReadOnly = false;
                                break;
                            case 7:
                                this.dgvCommands.CurrentCell.ReadOnly = false;
                                break;
                            case 9:
                                // Overlay pattern used for every combo below: placed one pixel
                                // below the cell top, given the cell's size, and set to
                                // DropDownList so only listed items can be chosen.
                                cboSMSControl.Top = rec.Top + 1;
                                cboSMSControl.Left = rec.Left;
                                cboSMSControl.Height = rec.Height;
                                cboSMSControl.Width = rec.Width;
                                cboSMSControl.Parent = this.dgvCommands;
                                cboSMSControl.DropDownStyle = ComboBoxStyle.DropDownList;
                                cboSMSControl.Visible = true;
                                // N/A means the parameter has never been set, so the first item is
                                // selected. Otherwise the whole cell text is matched, because the
                                // SMS Control handler stores the item text without a label.
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    cboSMSControl.SelectedIndex = 0;
                                }
                                else
                                {
                                    cboSMSControl.Text = this.dgvCommands.CurrentCell.Value.ToString();
                                }
                                // Subscribing and then calling the handler directly writes the
                                // selected item and its ID into Parameter1 straight away, before
                                // the user changes anything. The handler's -1 check covers a box
                                // that ended up with no selection.
                                cboSMSControl.SelectedIndexChanged += new EventHandler(cboSMSControl_SelectedIndexChanged);
                                cboSMSControl_SelectedIndexChanged(cboSMSControl, null);
                                break;
                            case 10:
                                // Type 10 uses the Panel Control list. Its handler also rewrites
                                // Parameter2 for the selected function, so opening this cell
                                // applies that step to the row again.
                                cboPanelControl.Top = rec.Top + 1;
                                cboPanelControl.Left = rec.Left;
                                cboPanelControl.Height = rec.Height;
                                cboPanelControl.Width = rec.Width;
                                cboPanelControl.Parent = this.dgvCommands;
                                cboPanelControl.DropDownStyle = ComboBoxStyle.DropDownList;
                                cboPanelControl.Visible = true;
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    cboPanelControl.SelectedIndex = 0;
                                }
                                else
                                {
                                    cboPanelControl.Text = this.dgvCommands.CurrentCell.Value.ToString();
                                }
                                cboPanelControl.SelectedIndexChanged += new EventHandler(cboPanelControl_SelectedIndexChanged);
                                cboPanelControl_SelectedIndexChanged(cboPanelControl, null);
                                break;
                            case 5:
                                break;
                            case 6:
                                break;
                            case 18:
                                // Type 18 uses the Zone-Audio 2 list. Its handler clears
                                // Parameter3 and fills Parameter2 from the sub-lists, so opening
                                // this cell rewrites both from the current sub-list selections.
                                cboZoneAudio2.Top = rec.Top + 1;
                                cboZoneAudio2.Left = rec.Left;
                                cboZoneAudio2.Height = rec.Height;
                                cboZoneAudio2.Width = rec.Width;
                                cboZoneAudio2.Parent = this.dgvCommands;
                                cboZoneAudio2.DropDownStyle = ComboBoxStyle.DropDownList;
                                cboZoneAudio2.Visible = true;
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    cboZoneAudio2.SelectedIndex = 0;
                                }
                                else
                                {
                                    cboZoneAudio2.Text = this.dgvCommands.CurrentCell.Value.ToString();
                                }
                                cboZoneAudio2.SelectedIndexChanged += new EventHandler(cboZoneAudio2_SelectedIndexChanged);
                                cboZoneAudio2_SelectedIndexChanged(cboZoneAudio2, null);
                                break;
                        }
                        break;
                    // Parameter2 editors by type: switch combos for 2 and 7, the intensity pair
                    // for 4 and 6, typed numbers for 0, 1, 5 and 9, and a further choice by
                    // Parameter1 ID for 10 and 18. Types 3 and 13 have no Parameter2 editor.
                    case "colParameter2":
                        switch (type)
                        { 
                            case 3:
                                break;
                            case 13:
                                break;
                            case 0:
                                this.dgvCommands.CurrentCell.ReadOnly = false;
                                break;
                            case 1:
                                this.dgvCommands.CurrentCell.ReadOnly = false;
                                break;
                            case 2:
                                cboUniversalSwitch.Top = rec.Top + 1;
                                cboUniversalSwitch.Left = rec.Left;
                                cboUniversalSwitch.Height = rec.Height;
                                cboUniversalSwitch.Width = rec.Width;
                                cboUniversalSwitch.Parent = this.dgvCommands;
                                cboUniversalSwitch.DropDownStyle = ComboBoxStyle.DropDownList;
                                cboUniversalSwitch.Visible = true;
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    cboUniversalSwitch.SelectedIndex = 0;
                                }
                                else
                                {
                                    // The switch handler stores Text(Switch Status), so only the
                                    // part before the bracket is matched here. A value other than
                                    // N/A must contain a bracket or Substring throws. Example:
                                    // Off(Switch Status) selects Off.
                                    cboUniversalSwitch.Text = this.dgvCommands.CurrentCell.Value.ToString().Substring(0, this.dgvCommands.CurrentCell.Value.ToString().IndexOf("("));
                                }
                                cboUniversalSwitch.SelectedIndexChanged += new EventHandler(cboUniversalSwitch_SelectedIndexChanged);
                                cboUniversalSwitch_SelectedIndexChanged(cboUniversalSwitch, null);
                                break;
                            // Dimmer editor: numeric takes the left third of the cell and scroll
                            // the right two thirds, and both are limited to 0–100.
                            case 4:
                                numeric.Minimum = new decimal(0);
                                numeric.Maximum = new decimal(100);
                                numeric.Top = rec.Top + 1;
                                numeric.Left = rec.Left;
                                numeric.Height = rec.Height;
                                numeric.Width = rec.Width / 3;
                                numeric.Parent = this.dgvCommands;
                                numeric.Visible = true;
                                scroll.Minimum = 0;
                                // The highest value a user can reach on a scroll bar is Maximum -
                                // LargeChange + 1, here 109 - 10 + 1 = 100, the same top as
                                // numeric.
                                scroll.Maximum = 100 + 9; // because the LargeChange is 10
                                scroll.Top = rec.Top;
                                scroll.Left = rec.Left + rec.Width / 3;
                                scroll.Height = rec.Height;
                                scroll.Width = rec.Width / 3 * 2;
                                scroll.Parent = this.dgvCommands;
                                scroll.Visible = true;
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    numeric.Value = decimal.Zero;
                                    scroll.Value = 0;
                                }
                                else
                                {
                                    // The stored text is N(Intensity %), so the number before the
                                    // bracket seeds both controls. Both setters throw for a value
                                    // outside 0–100, and Substring throws if the text has no
                                    // bracket.
                                    tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                    tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                    numeric.Value = int.Parse(tempValue);
                                    scroll.Value = int.Parse(tempValue);
                                }
                                numeric.ValueChanged += new EventHandler(numeric_ValueChanged);
                                scroll.ValueChanged += new EventHandler(scroll_ValueChanged);
                                // Called with nulls, the numeric handler writes the seeded
                                // intensity into Parameter2 and its ID and aligns the scroll bar
                                // with it.
                                numeric_ValueChanged(null, null);
                                break;
                            // Type 7 uses the Stop On Off list and, like type 2, matches the text
                            // before the bracket.
                            case 7:
                                cboCurtainSwitch.Top = rec.Top + 1;
                                cboCurtainSwitch.Left = rec.Left;
                                cboCurtainSwitch.Height = rec.Height;
                                cboCurtainSwitch.Width = rec.Width;
                                cboCurtainSwitch.Parent = this.dgvCommands;
                                cboCurtainSwitch.DropDownStyle = ComboBoxStyle.DropDownList;
                                cboCurtainSwitch.Visible = true;
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    cboCurtainSwitch.SelectedIndex = 0;
                                }
                                else
                                {
                                    cboCurtainSwitch.Text = this.dgvCommands.CurrentCell.Value.ToString().Substring(0, this.dgvCommands.CurrentCell.Value.ToString().IndexOf("("));
                                }
                                cboCurtainSwitch.SelectedIndexChanged += new EventHandler(cboCurtainSwitch_SelectedIndexChanged);
                                cboCurtainSwitch_SelectedIndexChanged(cboCurtainSwitch, null);
                                break;
                            case 9:
                                this.dgvCommands.CurrentCell.ReadOnly = false;
                                break;
                            case 10:
                                // Type 10's Parameter2 depends on the Panel Control function in
                                // Parameter1. The On Off functions and the fan, mode and
                                // floor-heating mode functions get combos, setpoints get a
                                // temperature combo, 13 and 14 get the intensity pair, 9, 10,
                                // 15–18 and 22 get a typed number, and 0 gets nothing.
                                switch (parameter1ID)
                                {
                                    case 0:
                                        break;
                                    // IR Receiver
                                    case 1:
                                        // IR Receiver and the other On Off functions store
                                        // Text(Switch Status), so the part before the bracket is
                                        // matched.
                                        cboIRReceiver.Top = rec.Top + 1;
                                        cboIRReceiver.Left = rec.Left;
                                        cboIRReceiver.Height = rec.Height;
                                        cboIRReceiver.Width = rec.Width;
                                        cboIRReceiver.Parent = this.dgvCommands;
                                        cboIRReceiver.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboIRReceiver.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboIRReceiver.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                            tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                            cboIRReceiver.Text = tempValue;
                                        }
                                        cboIRReceiver.SelectedIndexChanged += new EventHandler(cboIRReceiver_SelectedIndexChanged);
                                        cboIRReceiver_SelectedIndexChanged(cboIRReceiver, null);
                                        break;
                                    // Lock Key Of Panel
                                    case 2:
                                        cboLockKeyOfPanel.Top = rec.Top + 1;
                                        cboLockKeyOfPanel.Left = rec.Left;
                                        cboLockKeyOfPanel.Height = rec.Height;
                                        cboLockKeyOfPanel.Width = rec.Width;
                                        cboLockKeyOfPanel.Parent = this.dgvCommands;
                                        cboLockKeyOfPanel.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboLockKeyOfPanel.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboLockKeyOfPanel.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                            tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                            cboLockKeyOfPanel.Text = tempValue;
                                        }
                                        cboLockKeyOfPanel.SelectedIndexChanged += new EventHandler(cboLockKeyOfPanel_SelectedIndexChanged);
                                        cboLockKeyOfPanel_SelectedIndexChanged(cboLockKeyOfPanel, null);
                                        break;
                                    // AC Power
                                    case 3:
                                        cboACPower.Top = rec.Top + 1;
                                        cboACPower.Left = rec.Left;
                                        cboACPower.Height = rec.Height;
                                        cboACPower.Width = rec.Width;
                                        cboACPower.Parent = this.dgvCommands;
                                        cboACPower.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboACPower.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboACPower.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                            tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                            cboACPower.Text = tempValue;
                                        }
                                        cboACPower.SelectedIndexChanged += new EventHandler(cboACPower_SelectedIndexChanged);
                                        cboACPower_SelectedIndexChanged(cboACPower, null);
                                        break;
                                    // AC Cooling Setpoint
                                    case 4:
                                        // Setpoint cells hold, for example, 25C(Temperature). The
                                        // prefix 25C selects that item, and the handler then
                                        // stores its position, 25, as the ID.
                                        cboACCoolingSetpoint.Top = rec.Top + 1;
                                        cboACCoolingSetpoint.Left = rec.Left;
                                        cboACCoolingSetpoint.Height = rec.Height;
                                        cboACCoolingSetpoint.Width = rec.Width;
                                        cboACCoolingSetpoint.Parent = this.dgvCommands;
                                        cboACCoolingSetpoint.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboACCoolingSetpoint.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboACCoolingSetpoint.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                            tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                            cboACCoolingSetpoint.Text = tempValue;
                                        }
                                        cboACCoolingSetpoint.SelectedIndexChanged += new EventHandler(cboACCoolingSetpoint_SelectedIndexChanged);
                                        cboACCoolingSetpoint_SelectedIndexChanged(cboACCoolingSetpoint, null);
                                        break;
                                    // AC FAN Speed
                                    case 5:
                                        // FAN Speed and Mode texts carry the labels (FAN Speed)
                                        // and (Mode), which are cut at the bracket the same way.
                                        cboACFANSpeed.Top = rec.Top + 1;
                                        cboACFANSpeed.Left = rec.Left;
                                        cboACFANSpeed.Height = rec.Height;
                                        cboACFANSpeed.Width = rec.Width;
                                        cboACFANSpeed.Parent = this.dgvCommands;
                                        cboACFANSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboACFANSpeed.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboACFANSpeed.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                            tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                            cboACFANSpeed.Text = tempValue;
                                        }
                                        cboACFANSpeed.SelectedIndexChanged += new EventHandler(cboACFANSpeed_SelectedIndexChanged);
                                        cboACFANSpeed_SelectedIndexChanged(cboACFANSpeed, null);
                                        break;
                                    // AC Mode
                                    case 6:
                                        cboACMode.Top = rec.Top + 1;
                                        cboACMode.Left = rec.Left;
                                        cboACMode.Height = rec.Height;
                                        cboACMode.Width = rec.Width;
                                        cboACMode.Parent = this.dgvCommands;
                                        cboACMode.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboACMode.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboACMode.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                            tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                            cboACMode.Text = tempValue;
                                        }
                                        cboACMode.SelectedIndexChanged += new EventHandler(cboACMode_SelectedIndexChanged);
                                        cboACMode_SelectedIndexChanged(cboACMode, null);
                                        break;
                                    // AC Heating Setpoint
                                    case 7:
                                        cboACHeatingSetpoint.Top = rec.Top + 1;
                                        cboACHeatingSetpoint.Left = rec.Left;
                                        cboACHeatingSetpoint.Height = rec.Height;
                                        cboACHeatingSetpoint.Width = rec.Width;
                                        cboACHeatingSetpoint.Parent = this.dgvCommands;
                                        cboACHeatingSetpoint.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboACHeatingSetpoint.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboACHeatingSetpoint.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                            tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                            cboACHeatingSetpoint.Text = tempValue;
                                        }
                                        cboACHeatingSetpoint.SelectedIndexChanged += new EventHandler(cboACHeatingSetpoint_SelectedIndexChanged);
                                        cboACHeatingSetpoint_SelectedIndexChanged(cboACHeatingSetpoint, null);
                                        break;
                                    // AC Auto Setpoint
                                    case 8:
                                        cboACAutoSetpoint.Top = rec.Top + 1;
                                        cboACAutoSetpoint.Left = rec.Left;
                                        cboACAutoSetpoint.Height = rec.Height;
                                        cboACAutoSetpoint.Width = rec.Width;
                                        cboACAutoSetpoint.Parent = this.dgvCommands;
                                        cboACAutoSetpoint.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboACAutoSetpoint.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboACAutoSetpoint.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                            tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                            cboACAutoSetpoint.Text = tempValue;
                                        }
                                        cboACAutoSetpoint.SelectedIndexChanged += new EventHandler(cboACAutoSetpoint_SelectedIndexChanged);
                                        cboACAutoSetpoint_SelectedIndexChanged(cboACAutoSetpoint, null);
                                        break;
                                    // Functions 9 and 10 take a typed number. CellEndEdit keeps it
                                    // within 0–255, falling back to 1.
                                    case 9:
                                        this.dgvCommands.CurrentCell.ReadOnly = false;
                                        break;
                                    case 10:
                                        this.dgvCommands.CurrentCell.ReadOnly = false;
                                        break;
                                    // LCD Backlight
                                    case 11:
                                        cboLCDBacklight.Top = rec.Top + 1;
                                        cboLCDBacklight.Left = rec.Left;
                                        cboLCDBacklight.Height = rec.Height;
                                        cboLCDBacklight.Width = rec.Width;
                                        cboLCDBacklight.Parent = this.dgvCommands;
                                        cboLCDBacklight.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboLCDBacklight.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboLCDBacklight.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                            tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                            cboLCDBacklight.Text = tempValue;
                                        }
                                        cboLCDBacklight.SelectedIndexChanged += new EventHandler(cboLCDBacklight_SelectedIndexChanged);
                                        cboLCDBacklight_SelectedIndexChanged(cboLCDBacklight, null);
                                        break;
                                    // Lock AC Page
                                    case 12:
                                        cboLockACPage.Top = rec.Top + 1;
                                        cboLockACPage.Left = rec.Left;
                                        cboLockACPage.Height = rec.Height;
                                        cboLockACPage.Width = rec.Width;
                                        cboLockACPage.Parent = this.dgvCommands;
                                        cboLockACPage.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboLockACPage.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboLockACPage.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                            tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                            cboLockACPage.Text = tempValue;
                                        }
                                        cboLockACPage.SelectedIndexChanged += new EventHandler(cboLockACPage_SelectedIndexChanged);
                                        cboLockACPage_SelectedIndexChanged(cboLockACPage, null);
                                        break;
                                    // Functions 13 and 14 reuse the dimmer pair and write
                                    // N(Intensity %) to Parameter2 through numeric_ValueChanged.
                                    case 13:
                                        numeric.Minimum = new decimal(0);
                                        numeric.Maximum = new decimal(100);
                                        numeric.Top = rec.Top + 1;
                                        numeric.Left = rec.Left;
                                        numeric.Height = rec.Height;
                                        numeric.Width =rec.Width / 3;
                                        numeric.Parent = this.dgvCommands;
                                        numeric.Visible = true;
                                        scroll.Minimum = 0;
                                        scroll.Maximum = 100 + 9; // because the LargeChange is 10
                                        scroll.Top = rec.Top;
                                        scroll.Left = rec.Left + rec.Width / 3;
                                        scroll.Height = rec.Height;
                                        scroll.Width = rec.Width / 3 * 2;
                                        scroll.Parent = this.dgvCommands;
                                        scroll.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            numeric.Value = decimal.Zero;
                                            scroll.Value = 0;
                                        }
                                        else
                                        {
                                            tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                            tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                            numeric.Value = int.Parse(tempValue);
                                            scroll.Value = int.Parse(tempValue);
                                        }
                                        numeric.ValueChanged += new EventHandler(numeric_ValueChanged);
                                        scroll.ValueChanged += new EventHandler(scroll_ValueChanged);
                                        numeric_ValueChanged(null, null);
                                        break;
                                    case 14:
                                        numeric.Minimum = new decimal(0);
                                        numeric.Maximum = new decimal(100);
                                        numeric.Top = rec.Top + 1;
                                        numeric.Left = rec.Left;
                                        numeric.Height = rec.Height;
                                        numeric.Width = rec.Width / 3;
                                        numeric.Parent = this.dgvCommands;
                                        numeric.Visible = true;
                                        scroll.Minimum = 0;
                                        scroll.Maximum = 100 + 9; // because the LargeChange is 10
                                        scroll.Top = rec.Top;
                                        scroll.Left = rec.Left + rec.Width / 3;
                                        scroll.Height = rec.Height;
                                        scroll.Width = rec.Width / 3 * 2;
                                        scroll.Parent = this.dgvCommands;
                                        scroll.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            numeric.Value = decimal.Zero;
                                            scroll.Value = 0;
                                        }
                                        else
                                        {
                                            tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                            tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                            numeric.Value = int.Parse(tempValue);
                                            scroll.Value = int.Parse(tempValue);
                                        }
                                        numeric.ValueChanged += new EventHandler(numeric_ValueChanged);
                                        scroll.ValueChanged += new EventHandler(scroll_ValueChanged);
                                        numeric_ValueChanged(null, null);
                                        break;
                                    case 15:
                                        this.dgvCommands.CurrentCell.ReadOnly = false;
                                        break;
                                    case 16:
                                        this.dgvCommands.CurrentCell.ReadOnly = false;
                                        break;
                                    case 17:
                                        this.dgvCommands.CurrentCell.ReadOnly = false;
                                        break;
                                    case 18:
                                        this.dgvCommands.CurrentCell.ReadOnly = false;
                                        break;
                                    // Dry Temperature
                                    case 19:
                                        // Dry Temperature uses the same temperature list and
                                        // prefix matching as the AC setpoints.
                                        cboDryTemperature.Top = rec.Top + 1;
                                        cboDryTemperature.Left = rec.Left;
                                        cboDryTemperature.Height = rec.Height;
                                        cboDryTemperature.Width = rec.Width;
                                        cboDryTemperature.Parent = this.dgvCommands;
                                        cboDryTemperature.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboDryTemperature.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboDryTemperature.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                            tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                            cboDryTemperature.Text = tempValue;
                                        }
                                        cboDryTemperature.SelectedIndexChanged += new EventHandler(cboDryTemperature_SelectedIndexChanged);
                                        cboDryTemperature_SelectedIndexChanged(cboDryTemperature, null);
                                        break;
                                    // Floor Heating Power
                                    case 20:
                                        cboFloorHeatingPower.Top = rec.Top + 1;
                                        cboFloorHeatingPower.Left = rec.Left;
                                        cboFloorHeatingPower.Height = rec.Height;
                                        cboFloorHeatingPower.Width = rec.Width;
                                        cboFloorHeatingPower.Parent = this.dgvCommands;
                                        cboFloorHeatingPower.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboFloorHeatingPower.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboFloorHeatingPower.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                            tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                            cboFloorHeatingPower.Text = tempValue;
                                        }
                                        cboFloorHeatingPower.SelectedIndexChanged += new EventHandler(cboFloorHeatingPower_SelectedIndexChanged);
                                        cboFloorHeatingPower_SelectedIndexChanged(cboFloorHeatingPower, null);
                                        break;
                                    // Floor Heating Mode
                                    case 21:
                                        // Floor Heating Mode's handler stores the item text
                                        // without a label, so the whole cell text is matched.
                                        cboFloorHeatingMode.Top = rec.Top + 1;
                                        cboFloorHeatingMode.Left = rec.Left;
                                        cboFloorHeatingMode.Height = rec.Height;
                                        cboFloorHeatingMode.Width = rec.Width;
                                        cboFloorHeatingMode.Parent = this.dgvCommands;
                                        cboFloorHeatingMode.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboFloorHeatingMode.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboFloorHeatingMode.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            cboFloorHeatingMode.Text = this.dgvCommands.CurrentCell.Value.ToString();
                                        }
                                        cboFloorHeatingMode.SelectedIndexChanged += new EventHandler(cboFloorHeatingMode_SelectedIndexChanged);
                                        cboFloorHeatingMode_SelectedIndexChanged(cboFloorHeatingMode, null);
                                        break;
                                    case 22:
                                        this.dgvCommands.CurrentCell.ReadOnly = false;
                                        break;
                                }
                                break;
                            case 5:
                                this.dgvCommands.CurrentCell.ReadOnly = false;
                                break;
                            // Type 6 gets the same intensity pair as type 4.
                            case 6:
                                numeric.Minimum = new decimal(0);
                                numeric.Maximum = new decimal(100);
                                numeric.Top = rec.Top + 1;
                                numeric.Left = rec.Left;
                                numeric.Height = rec.Height;
                                numeric.Width = rec.Width / 3;
                                numeric.Parent = this.dgvCommands;
                                numeric.Visible = true;
                                scroll.Minimum = 0;
                                scroll.Maximum = 100 + 9; // because the LargeChange is 10
                                scroll.Top = rec.Top;
                                scroll.Left = rec.Left + rec.Width / 3;
                                scroll.Height = rec.Height;
                                scroll.Width = rec.Width / 3 * 2;
                                scroll.Parent = this.dgvCommands;
                                scroll.Visible = true;
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    numeric.Value = decimal.Zero;
                                    scroll.Value = 0;
                                }
                                else
                                {
                                    tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                    tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                    numeric.Value = int.Parse(tempValue);
                                    scroll.Value = int.Parse(tempValue);
                                }
                                numeric.ValueChanged += new EventHandler(numeric_ValueChanged);
                                scroll.ValueChanged += new EventHandler(scroll_ValueChanged);
                                numeric_ValueChanged(null, null);
                                break;
                            // Type 18's Parameter2 depends on the Zone-Audio 2 function. Functions
                            // 1 to 5 each have a combo whose handler stores plain item text, and
                            // function 6 takes a typed number.
                            case 18:
                                switch (parameter1ID)
                                {
                                    // Source Control
                                    case 1:
                                        cboSourceControl.Top = rec.Top + 1;
                                        cboSourceControl.Left = rec.Left;
                                        cboSourceControl.Height = rec.Height;
                                        cboSourceControl.Width = rec.Width;
                                        cboSourceControl.Parent = this.dgvCommands;
                                        cboSourceControl.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboSourceControl.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboSourceControl.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            // These handlers store the item text without a label,
                                            // so the whole cell text is matched.
                                            cboSourceControl.Text = this.dgvCommands.CurrentCell.Value.ToString();
                                        }
                                        cboSourceControl.SelectedIndexChanged += new EventHandler(cboSourceControl_SelectedIndexChanged);
                                        cboSourceControl_SelectedIndexChanged(cboSourceControl, null);
                                        break;
                                    // Play Mode
                                    case 2:
                                        cboPlayMode.Top = rec.Top + 1;
                                        cboPlayMode.Left = rec.Left;
                                        cboPlayMode.Height = rec.Height;
                                        cboPlayMode.Width = rec.Width;
                                        cboPlayMode.Parent = this.dgvCommands;
                                        cboPlayMode.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboPlayMode.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboPlayMode.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            cboPlayMode.Text = this.dgvCommands.CurrentCell.Value.ToString();
                                        }
                                        cboPlayMode.SelectedIndexChanged += new EventHandler(cboPlayMode_SelectedIndexChanged);
                                        cboPlayMode_SelectedIndexChanged(cboPlayMode, null);
                                        break;
                                    // Play List/Radio Channel
                                    case 3:
                                        cboPlayListRadioChannel.Top = rec.Top + 1;
                                        cboPlayListRadioChannel.Left = rec.Left;
                                        cboPlayListRadioChannel.Height = rec.Height;
                                        cboPlayListRadioChannel.Width = rec.Width;
                                        cboPlayListRadioChannel.Parent = this.dgvCommands;
                                        cboPlayListRadioChannel.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboPlayListRadioChannel.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboPlayListRadioChannel.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            cboPlayListRadioChannel.Text = this.dgvCommands.CurrentCell.Value.ToString();
                                        }
                                        cboPlayListRadioChannel.SelectedIndexChanged += new EventHandler(cboPlayListRadioChannel_SelectedIndexChanged);
                                        cboPlayListRadioChannel_SelectedIndexChanged(cboPlayListRadioChannel, null);
                                        break;
                                    // Play Control
                                    case 4:
                                        cboPlayControl.Top = rec.Top + 1;
                                        cboPlayControl.Left = rec.Left;
                                        cboPlayControl.Height = rec.Height;
                                        cboPlayControl.Width = rec.Width;
                                        cboPlayControl.Parent = this.dgvCommands;
                                        cboPlayControl.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboPlayControl.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboPlayControl.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            cboPlayControl.Text = this.dgvCommands.CurrentCell.Value.ToString();
                                        }
                                        cboPlayControl.SelectedIndexChanged += new EventHandler(cboPlayControl_SelectedIndexChanged);
                                        cboPlayControl_SelectedIndexChanged(cboPlayControl, null);
                                        break;
                                    // Volume Control
                                    case 5:
                                        cboVolumeControl.Top = rec.Top + 1;
                                        cboVolumeControl.Left = rec.Left;
                                        cboVolumeControl.Height = rec.Height;
                                        cboVolumeControl.Width = rec.Width;
                                        cboVolumeControl.Parent = this.dgvCommands;
                                        cboVolumeControl.DropDownStyle = ComboBoxStyle.DropDownList;
                                        cboVolumeControl.Visible = true;
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            cboVolumeControl.SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            cboVolumeControl.Text = this.dgvCommands.CurrentCell.Value.ToString();
                                        }
                                        cboVolumeControl.SelectedIndexChanged += new EventHandler(cboVolumeControl_SelectedIndexChanged);
                                        cboVolumeControl_SelectedIndexChanged(cboVolumeControl, null);
                                        break;
                                    case 6:
                                        this.dgvCommands.CurrentCell.ReadOnly = false;
                                        break;
                                }
                                break;
                        }
                        break;
                    // Parameter3 editors: the time picker for types 13, 4 and 6, and for type 18 a
                    // typed number or a VOL, TREBLE or BASS combo, chosen by the Parameter1 and
                    // Parameter2 IDs. Other types leave Parameter3 locked.
                    case "colParameter3":
                        switch (type)
                        {
                            case 3:
                                break;
                            case 13:
                                // Same overlay placement as the combos: one pixel below the cell
                                // top and the cell's full size.
                                date.Top = rec.Top + 1;
                                date.Left = rec.Left;
                                date.Height = rec.Height;
                                date.Width = rec.Width;
                                date.Parent = this.dgvCommands;
                                // A custom mm:ss format with ShowUpDown shows only minutes and
                                // seconds as spinners, so at most 59:59 can be picked.
                                date.Format = DateTimePickerFormat.Custom;
                                date.CustomFormat = "mm:ss";
                                date.ShowUpDown = true;
                                date.Visible = true;
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    // Any date works as long as the time is midnight, because only
                                    // Minute and Second are read back.
                                    date.Value = DateTime.Parse("00:00:00");
                                }
                                else
                                {
                                    tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                    // The stored text is m:s(Running Time(mm:ss)). The part before
                                    // the first bracket gets a 00: prefix to supply the hour
                                    // field, so 2:5 becomes 00:2:5 for two minutes five seconds.
                                    tempValue = "00:" + tempValue.Substring(0, tempValue.IndexOf("("));
                                    date.Value = DateTime.Parse(tempValue);
                                }
                                // The direct call writes the picked time into Parameter3 and its
                                // two bytes straight away.
                                date.ValueChanged += new EventHandler(date_ValueChanged);
                                date_ValueChanged(null, null);
                                break;
                            case 0:
                                break;
                            case 1:
                                break;
                            case 4:
                                date.Top = rec.Top + 1;
                                date.Left = rec.Left;
                                date.Height = rec.Height;
                                date.Width = rec.Width;
                                date.Parent = this.dgvCommands;
                                date.Format = DateTimePickerFormat.Custom;
                                date.CustomFormat = "mm:ss";
                                date.ShowUpDown = true;
                                date.Visible = true;
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    date.Value = DateTime.Parse("00:00:00");
                                }
                                else
                                {
                                    tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                    tempValue = "00:" + tempValue.Substring(0, tempValue.IndexOf("("));
                                    date.Value = DateTime.Parse(tempValue);
                                }
                                date.ValueChanged += new EventHandler(date_ValueChanged);
                                date_ValueChanged(null, null);
                                break;
                            case 9:
                                break;
                            case 10:
                                break;
                            case 5:
                                break;
                            case 6:
                                date.Top = rec.Top + 1;
                                date.Left = rec.Left;
                                date.Height = rec.Height;
                                date.Width = rec.Width;
                                date.Parent = this.dgvCommands;
                                date.Format = DateTimePickerFormat.Custom;
                                date.CustomFormat = "mm:ss";
                                date.ShowUpDown = true;
                                date.Visible = true;
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    date.Value = DateTime.Parse("00:00:00");
                                }
                                else
                                {
                                    tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                    tempValue = "00:" + tempValue.Substring(0, tempValue.IndexOf("("));
                                    date.Value = DateTime.Parse(tempValue);
                                }
                                date.ValueChanged += new EventHandler(date_ValueChanged);
                                date_ValueChanged(null, null);
                                break;
                            case 18:
                                switch (parameter1ID)
                                {
                                    // Source Control
                                    case 1:
                                        break;
                                    // Play Mode
                                    case 2:
                                        break;
                                    // Play List/Radio Channel
                                    case 3:
                                        // Play List/Radio Channel items with ID 3 or 6 take a
                                        // typed number in Parameter3. The other items have no
                                        // Parameter3.
                                        if (parameter2ID == 3 || parameter2ID == 6)
                                        {
                                            this.dgvCommands.CurrentCell.ReadOnly = false;
                                        }
                                        break;
                                    // Play Control
                                    case 4:
                                        break;
                                    // Volume Control
                                    case 5:
                                        // Volume Control splits by Parameter2 ID: 1 opens the VOL
                                        // list, 2 TREBLE and 3 BASS. Other IDs leave Parameter3
                                        // locked.
                                        switch (parameter2ID)
                                        { 
                                            // Set VOL
                                            case 1:
                                                // The VOL list's position, not its text, decides the
                                                // bytes written, so the text match below must find
                                                // the exact item.
                                                cboVOL.Top = rec.Top + 1;
                                                cboVOL.Left = rec.Left;
                                                cboVOL.Height = rec.Height;
                                                cboVOL.Width = rec.Width;
                                                cboVOL.Parent = this.dgvCommands;
                                                cboVOL.DropDownStyle = ComboBoxStyle.DropDownList;
                                                cboVOL.Visible = true;
                                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                                {
                                                    cboVOL.SelectedIndex = 0;
                                                }
                                                else
                                                {
                                                    // The VOL, TREBLE and BASS handlers store plain item
                                                    // text, so the whole cell text is matched.
                                                    cboVOL.Text = this.dgvCommands.CurrentCell.Value.ToString();
                                                }
                                                cboVOL.SelectedIndexChanged += new EventHandler(cboVOL_SelectedIndexChanged);
                                                cboVOL_SelectedIndexChanged(cboVOL, null);
                                                break;
                                            // TREBLE
                                            case 2:
                                                cboTREBLE.Top = rec.Top + 1;
                                                cboTREBLE.Left = rec.Left;
                                                cboTREBLE.Height = rec.Height;
                                                cboTREBLE.Width = rec.Width;
                                                cboTREBLE.Parent = this.dgvCommands;
                                                cboTREBLE.DropDownStyle = ComboBoxStyle.DropDownList;
                                                cboTREBLE.Visible = true;
                                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                                {
                                                    cboTREBLE.SelectedIndex = 0;
                                                }
                                                else
                                                {
                                                    cboTREBLE.Text = this.dgvCommands.CurrentCell.Value.ToString();
                                                }
                                                cboTREBLE.SelectedIndexChanged += new EventHandler(cboTREBLE_SelectedIndexChanged);
                                                cboTREBLE_SelectedIndexChanged(cboTREBLE, null);
                                                break;
                                            // BASS
                                            case 3:
                                                cboBASS.Top = rec.Top + 1;
                                                cboBASS.Left = rec.Left;
                                                cboBASS.Height = rec.Height;
                                                cboBASS.Width = rec.Width;
                                                cboBASS.Parent = this.dgvCommands;
                                                cboBASS.DropDownStyle = ComboBoxStyle.DropDownList;
                                                cboBASS.Visible = true;
                                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                                {
                                                    cboBASS.SelectedIndex = 0;
                                                }
                                                else
                                                {
                                                    cboBASS.Text = this.dgvCommands.CurrentCell.Value.ToString();
                                                }
                                                cboBASS.SelectedIndexChanged += new EventHandler(cboBASS_SelectedIndexChanged);
                                                cboBASS_SelectedIndexChanged(cboBASS, null);
                                                break;
                                        }
                                        break;
                                    // Function 6 also takes a typed number in Parameter3, which
                                    // CellEndEdit splits into high and low bytes.
                                    case 6:
                                        this.dgvCommands.CurrentCell.ReadOnly = false;
                                        break;
                                }
                                break;
                        }
                        break;
                }
            }
        }
        #endregion

        #region Cell Leave
        /// <summary>
        /// Hides every overlay when the current cell is left, whatever was shown. The overlays keep
        /// their parent and subscriptions, and the row already holds their last value, so the next
        /// CellClick only has to reposition and reseed one of them.
        /// </summary>
        private void dgvCommands_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            scroll.Visible = false;
            numeric.Visible = false;
            date.Visible = false;
            cboPanelControl.Visible = false;
            cboACPower.Visible = false;
            cboACCoolingSetpoint.Visible = false;
            cboACFANSpeed.Visible = false;
            cboACMode.Visible = false;
            cboACHeatingSetpoint.Visible = false;
            cboACAutoSetpoint.Visible = false;
            cboUniversalSwitch.Visible = false;
            cboCurtainSwitch.Visible = false;
            cboSMSControl.Visible = false;
            cboIRReceiver.Visible = false;
            cboLockKeyOfPanel.Visible = false;
            cboLCDBacklight.Visible = false;
            cboLockACPage.Visible = false;
            cboDryTemperature.Visible = false;
            cboFloorHeatingPower.Visible = false;
            cboFloorHeatingMode.Visible = false;
            cboSecurityModule.Visible = false;
            cboZoneAudio2.Visible = false;
            cboSourceControl.Visible = false;
            cboPlayMode.Visible = false;
            cboPlayListRadioChannel.Visible = false;
            cboPlayControl.Visible = false;
            cboVolumeControl.Visible = false;
            cboVOL.Visible = false;
            cboTREBLE.Visible = false;
            cboBASS.Visible = false;
        }
        #endregion

        #region Dimmer Control
        /// <summary>
        /// Writes the intensity as N(Intensity %) with N as the ID, then moves the scroll bar to
        /// match. A NumericUpDown or scroll bar given the value it already has raises no
        /// ValueChanged, so the two handlers settle after one round trip.
        /// </summary>
        private void numeric_ValueChanged(object sender, EventArgs e)
        {
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = numeric.Value + "(Intensity %)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = numeric.Value.ToString();
            scroll.Value = (int)numeric.Value;
        }

        /// <summary>
        /// Same as numeric_ValueChanged, in the other direction. A user cannot drag the scroll bar
        /// past 100, so numeric's maximum is not exceeded by user input.
        /// </summary>
        private void scroll_ValueChanged(object sender, EventArgs e)
        {
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = scroll.Value + "(Intensity %)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = scroll.Value.ToString();
            numeric.Value = scroll.Value;
        }

        /// <summary>
        /// Packs minutes and seconds into a count of seconds and splits that into the Parameter3
        /// bytes. Example: 5:00 is 300 s, giving high 300 / 256 = 1 and low 300 % 256 = 44. The
        /// largest, 59:59, is 3599 s, giving 14 and 15.
        /// </summary>
        private void date_ValueChanged(object sender, EventArgs e)
        {
            int tempValue = date.Value.Minute * 60 + date.Value.Second;
            this.dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = (tempValue / 256).ToString();
            this.dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = (tempValue % 256).ToString();
            // The text is written without padding, for example 5:0, which is the form CellClick
            // parses back after adding 00:.
            this.dgvCommands.CurrentRow.Cells["colParameter3"].Value = date.Value.Minute + ":" + date.Value.Second + "(Running Time(mm:ss))";
        }
        #endregion

        #region Trigger SMS_Ctrl
        /// <summary>
        /// Writes the selected SMS Control item and its looked-up ID into Parameter1.
        /// </summary>
        private void cboSMSControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Forcing index 0 when nothing is selected keeps the row from getting an empty text
            // and an ID for it.
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("SMS Control", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter1"].Value = (sender as ComboBox).Text;
            this.dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = result.ToString();
        }
        #endregion

        #region Panel Control
        /// <summary>
        /// Writes the selected Panel Control item and its ID into Parameter1, then brings
        /// Parameter2, and for function 0 Parameter3, in line with that function. For combo-backed
        /// functions it calls the matching sub-handler on its hidden combo, so Parameter2 takes
        /// that combo's current selection, or its first item if it has none.
        /// </summary>
        private void cboPanelControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            int tempValue = -1;
            int result = Function.GetKeyFunctionID("Panel Control", (sender as ComboBox).Text);
            string param;
            this.dgvCommands.CurrentRow.Cells["colParameter1"].Value = (sender as ComboBox).Text;
            this.dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = result.ToString();
            // The looked-up ID written to Parameter1ID is also what CellClick later switches on to
            // choose Parameter2's editor.
            switch (result)
            { 
                // Function 0 uses no further parameters, so both are set to 255 with N/A.
                case 0:
                    this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "255";
                    this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = "N/A";
                    this.dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = "255";
                    this.dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = "255";
                    this.dgvCommands.CurrentRow.Cells["colParameter3"].Value = "N/A";
                    break;
                // Each delegated call writes the sub-list's selection with that handler's own
                // label, so the text matches what CellClick expects when the cell is reopened.
                case 1:
                    cboIRReceiver_SelectedIndexChanged(cboIRReceiver, null);
                    break;
                case 2:
                    cboLockKeyOfPanel_SelectedIndexChanged(cboLockKeyOfPanel, null);
                    break;
                case 3:
                    cboACPower_SelectedIndexChanged(cboACPower, null);
                    break;
                case 4:
                    cboACCoolingSetpoint_SelectedIndexChanged(cboACCoolingSetpoint, null);
                    break;
                case 5:
                    cboACFANSpeed_SelectedIndexChanged(cboACFANSpeed, null);
                    break;
                case 6:
                    cboACMode_SelectedIndexChanged(cboACMode, null);
                    break;
                case 7:
                    cboACHeatingSetpoint_SelectedIndexChanged(cboACHeatingSetpoint, null);
                    break;
                case 8:
                    cboACAutoSetpoint_SelectedIndexChanged(cboACAutoSetpoint, null);
                    break;
                case 9:
                    // Plain-number functions: int.TryParse yields 0 for text that is not a bare
                    // integer, such as Off(Switch Status) left by an earlier function. Such
                    // leftovers become 0, while a number like 12 is kept.
                    int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString(), out tempValue);
                    if (tempValue == -1)
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "0";
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = "0";
                    }
                    else
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = tempValue.ToString();
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = tempValue.ToString();
                    }
                    break;
                case 10:
                    int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString(), out tempValue);
                    if (tempValue == -1)
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "0";
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = "0";
                    }
                    else
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = tempValue.ToString();
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = tempValue.ToString();
                    }
                    break;
                case 11:
                    cboLCDBacklight_SelectedIndexChanged(cboLCDBacklight, null);
                    break;
                case 12:
                    cboLockACPage_SelectedIndexChanged(cboLockACPage, null);
                    break;
                // Function 13 keeps an existing N(Intensity %) value and otherwise starts at
                // 0(Intensity %). The ID is the number before the bracket.
                case 13:
                    param = this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString();
                    if (param.IndexOf("(Intensity %)") == -1)
                    {
                        param = "0(Intensity %)";
                    }
                    this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = param.Substring(0, param.IndexOf("("));
                    this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = param;
                    break;
                // Function 14 does the same but parses the number again and rebuilds both text and
                // ID from it; for example, 40(Intensity %) stays 40.
                case 14:
                    param = this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString();
                    if (param.IndexOf("(Intensity %)") == -1)
                    {
                        param = "0(Intensity %)";
                    }
                    int.TryParse(param.Substring(0, param.IndexOf("(")), out tempValue);
                    if (tempValue == -1)
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "0";
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = "0(Intensity %)";
                    }
                    else
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = tempValue.ToString();
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = tempValue.ToString() + "(Intensity %)";
                    }
                    break;
                // Functions 15 to 18 and 22 need at least 1, so text that does not parse, or 0,
                // becomes 1. For example, N/A gives 1 while 7 is kept.
                case 15:
                    int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString(), out tempValue);
                    if (tempValue == -1 || tempValue == 0)
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "1";
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = "1";
                    }
                    else
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = tempValue.ToString();
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = tempValue.ToString();
                    }
                    break;
                case 16:
                    int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString(), out tempValue);
                    if (tempValue == -1 || tempValue == 0)
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "1";
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = "1";
                    }
                    else
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = tempValue.ToString();
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = tempValue.ToString();
                    }
                    break;
                case 17:
                    int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString(), out tempValue);
                    if (tempValue == -1 || tempValue == 0)
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "1";
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = "1";
                    }
                    else
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = tempValue.ToString();
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = tempValue.ToString();
                    }
                    break;
                case 18:
                    int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString(), out tempValue);
                    if (tempValue == -1 || tempValue == 0)
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "1";
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = "1";
                    }
                    else
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = tempValue.ToString();
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = tempValue.ToString();
                    }
                    break;
                // Dry Temperature and the floor-heating functions take their Parameter2 from the
                // current selection of their hidden combos, like the AC functions above.
                case 19:
                    cboDryTemperature_SelectedIndexChanged(cboDryTemperature, null);
                    break;
                case 20:
                    cboFloorHeatingPower_SelectedIndexChanged(cboFloorHeatingPower, null);
                    break;
                case 21:
                    cboFloorHeatingMode_SelectedIndexChanged(cboFloorHeatingMode, null);
                    break;
                case 22:
                    int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString(), out tempValue);
                    if (tempValue == -1 || tempValue == 0)
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "1";
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = "1";
                    }
                    else
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = tempValue.ToString();
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = tempValue.ToString();
                    }
                    break;
            }
        }
        #endregion

        #region Playback
        /// <summary>
        /// Writes the selected Zone-Audio 2 item and its ID into Parameter1, clears Parameter3,
        /// then fills Parameter2 from the sub-list that belongs to the function, as the Panel
        /// Control handler does for type 10.
        /// </summary>
        private void cboZoneAudio2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int tempValue = -1;
            int result = Function.GetKeyFunctionID("Zone-Audio 2", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter1"].Value = (sender as ComboBox).Text;
            this.dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = result.ToString();
            // Parameter3 is cleared first because only some functions use it; the Play List/Radio
            // Channel handler and function 6 may set it again.
            this.dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = "255";
            this.dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = "255";
            this.dgvCommands.CurrentRow.Cells["colParameter3"].Value = "N/A";
            switch (result)
            { 
                case 1:
                    cboSourceControl_SelectedIndexChanged(cboSourceControl, null);
                    break;
                case 2:
                    cboPlayMode_SelectedIndexChanged(cboPlayMode, null);
                    break;
                case 3:
                    cboPlayListRadioChannel_SelectedIndexChanged(cboPlayListRadioChannel, null);
                    break;
                case 4:
                    cboPlayControl_SelectedIndexChanged(cboPlayControl, null);
                    break;
                case 5:
                    cboVolumeControl_SelectedIndexChanged(cboVolumeControl, null);
                    break;
                // Function 6 takes numbers for both Parameter2 and Parameter3, each at least 1.
                // Parameter3 was set to N/A just above, so its parse yields 0 and the row gets
                // Parameter3 1, with high byte 0 and low byte 1.
                case 6:
                    int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString(), out tempValue);
                    if (tempValue == -1 || tempValue == 0)
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = "1";
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = "1";
                    }
                    else
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = tempValue.ToString();
                        this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = tempValue.ToString();
                    }
                    int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter3"].Value.ToString(), out tempValue);
                    if (tempValue == -1 || tempValue == 0)
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = "0";
                        this.dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = "1";
                        this.dgvCommands.CurrentRow.Cells["colParameter3"].Value = "1";
                    }
                    else
                    {
                        this.dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = (tempValue * 256).ToString();
                        this.dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = (tempValue % 256).ToString();
                        this.dgvCommands.CurrentRow.Cells["colParameter3"].Value = tempValue.ToString();
                    }
                    break;
            }
        }
        #endregion

        #region Universal Switch
        /// <summary>
        /// Stores the On Off item as Text(Switch Status) in Parameter2, with its looked-up ID.
        /// CellClick matches the part before the bracket when the cell is reopened.
        /// </summary>
        private void cboUniversalSwitch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("On Off", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text + "(Switch Status)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
        }
        #endregion

        #region Curtain Control
        /// <summary>
        /// Same as the universal switch, but with the Stop On Off list.
        /// </summary>
        private void cboCurtainSwitch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("Stop On Off", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text + "(Switch Status)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
        }
        #endregion

        #region SMS Ctrl - IR, LockKeyOfPanel
        /// <summary>
        /// IR Receiver and Lock Key Of Panel follow the On Off pattern for Panel Control rows,
        /// writing Parameter2 and its ID.
        /// </summary>
        private void cboIRReceiver_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("On Off", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text + "(Switch Status)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
        }

        private void cboLockKeyOfPanel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("On Off", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text + "(Switch Status)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
        }
        #endregion

        #region AC/Floor Heating Parameter
        /// <summary>
        /// AC Power, LCD Backlight, Lock AC Page and Floor Heating Power follow the same On Off
        /// pattern with the (Switch Status) label.
        /// </summary>
        private void cboACPower_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("On Off", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text + "(Switch Status)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
        }

        /// <summary>
        /// Setpoints store the list position as the ID rather than a looked-up number: 25C gives
        /// 25, while 32F, the first Fahrenheit item, gives 31 and 86F gives 85.
        /// </summary>
        private void cboACCoolingSetpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text + "(Temperature)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = (sender as ComboBox).SelectedIndex.ToString();
        }

        /// <summary>
        /// FAN Speed and Mode also store the item's position in their database-filled list as the
        /// ID, with the labels (FAN Speed) and (Mode).
        /// </summary>
        private void cboACFANSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text + "(FAN Speed)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = (sender as ComboBox).SelectedIndex.ToString();
        }

        private void cboACMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text + "(Mode)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = (sender as ComboBox).SelectedIndex.ToString();
        }

        private void cboACHeatingSetpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text + "(Temperature)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = (sender as ComboBox).SelectedIndex.ToString();
        }

        private void cboACAutoSetpoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text + "(Temperature)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = (sender as ComboBox).SelectedIndex.ToString();
        }

        private void cboLCDBacklight_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("On Off", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text + "(Switch Status)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
        }

        private void cboLockACPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("On Off", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text + "(Switch Status)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
        }

        /// <summary>
        /// Dry Temperature uses the same temperature list and position rule as the AC setpoints.
        /// </summary>
        private void cboDryTemperature_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text + "(Temperature)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = (sender as ComboBox).SelectedIndex.ToString();
        }

        private void cboFloorHeatingPower_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("On Off", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text + "(Switch Status)";
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
        }

        /// <summary>
        /// Floor Heating Mode and Security Module store the plain item text with the ID looked up
        /// in their own list.
        /// </summary>
        private void cboFloorHeatingMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("Floor Heating Mode", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text;
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
        }

        private void cboSecurityModule_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("Security Module", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text;
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
        }
        #endregion

        #region Playback - Zone-Audio 2
        /// <summary>
        /// The four Zone-Audio 2 sub-lists below write plain item text, and the ID looked up in
        /// their own list, into Parameter2.
        /// </summary>
        private void cboSourceControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("Source Control", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text;
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
        }

        private void cboPlayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("Play Mode", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text;
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
        }

        /// <summary>
        /// Also resets Parameter3. Items with ID 3 or 6 need a number there, and because the text
        /// was set to N/A just before the parse, they get 1, with high 0 and low 1. Other items
        /// leave Parameter3 unused.
        /// </summary>
        private void cboPlayListRadioChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int tempValue = -1;
            int result = Function.GetKeyFunctionID("Play List/Radio Channel", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text;
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
            this.dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = "255";
            this.dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = "255";
            this.dgvCommands.CurrentRow.Cells["colParameter3"].Value = "N/A";
            // These are the same two item IDs that CellClick and CellEndEdit accept for a typed
            // Parameter3.
            if (result == 3 || result == 6)
            {
                int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter3"].Value.ToString(), out tempValue);
                if (tempValue == -1 || tempValue == 0)
                {
                    this.dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = "0";
                    this.dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = "1";
                    this.dgvCommands.CurrentRow.Cells["colParameter3"].Value = "1";
                }
                else
                {
                    this.dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = (tempValue * 256).ToString();
                    this.dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = (tempValue % 256).ToString();
                    this.dgvCommands.CurrentRow.Cells["colParameter3"].Value = tempValue.ToString();
                }
            }
        }

        private void cboPlayControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("Play Control", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text;
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
        }

        private void cboVolumeControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("Volume Control", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter2"].Value = (sender as ComboBox).Text;
            this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
        }

        /// <summary>
        /// Maps the VOL list position to the Parameter3 bytes. Position 0 (Reduce VOL) gives high
        /// 1, position 1 (Raise VOL) gives high 2, and a percentage item gives high 3 with low
        /// equal to the i that built it. Examples: 0% at position 2 gives low 79, 100% at position
        /// 81 gives low 0, and 49% at position 41 gives low 40.
        /// </summary>
        private void cboVOL_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int SelectedIndex = (sender as ComboBox).SelectedIndex;
            int High = 0;
            int Low = 0;
            if (SelectedIndex < 2)
            {
                High = SelectedIndex + 1;
            }
            else
            {
                High = 3;
                // 79 - (position - 2) reverses the list's countdown, so low runs from 79 down to 0
                // as the percentage rises.
                Low = 79 - (SelectedIndex - 2);
            }
            this.dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = High.ToString();
            this.dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = Low.ToString();
            this.dgvCommands.CurrentRow.Cells["colParameter3"].Value = (sender as ComboBox).Text;
        }

        /// <summary>
        /// TREBLE and BASS send the looked-up Reduce/Raise VOL ID in the high byte, with low fixed
        /// at 0.
        /// </summary>
        private void cboTREBLE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("Reduce/Raise VOL", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter3"].Value = (sender as ComboBox).Text;
            this.dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = result.ToString();
            this.dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = "0";
        }

        private void cboBASS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).SelectedIndex == -1) (sender as ComboBox).SelectedIndex = 0;
            int result = Function.GetKeyFunctionID("Reduce/Raise VOL", (sender as ComboBox).Text);
            this.dgvCommands.CurrentRow.Cells["colParameter3"].Value = (sender as ComboBox).Text;
            this.dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = result.ToString();
            this.dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = "0";
        }
        #endregion

        /// <summary>
        /// Runs when a cell unlocked by CellClick enters edit mode. For typed parameters it turns
        /// the stored text into what the user should edit: N/A becomes the type's default, and a
        /// labelled value such as 3(Area no.) becomes 3. CellEndEdit adds the label back.
        /// </summary>
        private void dgvCommands_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                string tempValue = string.Empty;
                // Same parses as in CellClick; a row whose ID cells are not byte text throws here.
                byte type = byte.Parse(this.dgvCommands.CurrentRow.Cells["colTypeID"].Value.ToString());
                byte parameter1ID = byte.Parse(this.dgvCommands.CurrentRow.Cells["colParameter1ID"].Value.ToString());
                byte parameter2ID = byte.Parse(this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value.ToString());
                switch (this.dgvCommands.CurrentCell.OwningColumn.Name)
                {
                    case "colParameter1":
                        switch (type)
                        {
                            case 3:
                                break;
                            // Type 13's Parameter1 is stored bare, so only N/A needs replacing,
                            // with 1.
                            case 13:
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    this.dgvCommands.CurrentCell.Value = "1";
                                }
                                break;
                            // Types 0, 1, 2, 4 and 7 default Parameter1 to 1 and otherwise keep
                            // the number before the bracket. A labelled value must contain a
                            // bracket or Substring throws.
                            case 0:
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    this.dgvCommands.CurrentCell.Value = "1";
                                }
                                else
                                {
                                    tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                    tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                    this.dgvCommands.CurrentCell.Value = tempValue;
                                }
                                break;
                            case 1:
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    this.dgvCommands.CurrentCell.Value = "1";
                                }
                                else
                                {
                                    tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                    tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                    this.dgvCommands.CurrentCell.Value = tempValue;
                                }
                                break;
                            case 2:
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    this.dgvCommands.CurrentCell.Value = "1";
                                }
                                else
                                {
                                    tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                    tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                    this.dgvCommands.CurrentCell.Value = tempValue;
                                }
                                break;
                            case 4:
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    this.dgvCommands.CurrentCell.Value = "1";
                                }
                                else
                                {
                                    tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                    tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                    this.dgvCommands.CurrentCell.Value = tempValue;
                                }
                                break;
                            case 7:
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    this.dgvCommands.CurrentCell.Value = "1";
                                }
                                else
                                {
                                    tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                    tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                    this.dgvCommands.CurrentCell.Value = tempValue;
                                }
                                break;
                            case 9:
                                break;
                            case 10:
                                break;
                            case 5:
                                break;
                            case 6:
                                break;
                            case 18:
                                break;
                        }
                        break;
                    case "colParameter2":
                        switch (type)
                        {
                            case 3:
                                break;
                            case 13:
                                break;
                            case 0:
                                // Scene and sequence numbers for types 0, 1 and 5 start at 0.
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    this.dgvCommands.CurrentCell.Value = "0";
                                }
                                else
                                {
                                    tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                    tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                    this.dgvCommands.CurrentCell.Value = tempValue;
                                }
                                break;
                            case 1:
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    this.dgvCommands.CurrentCell.Value = "0";
                                }
                                else
                                {
                                    tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                    tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                    this.dgvCommands.CurrentCell.Value = tempValue;
                                }
                                break;
                            case 2:
                                break;
                            case 4:
                                break;
                            case 7:
                                break;
                            case 9:
                                // Type 9's number starts at 1 and otherwise loses its (No.) label
                                // for editing.
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    this.dgvCommands.CurrentCell.Value = "1";
                                }
                                else
                                {
                                    tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                    tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                    this.dgvCommands.CurrentCell.Value = tempValue;
                                }
                                break;
                            case 10:
                                break;
                            case 5:
                                if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                {
                                    this.dgvCommands.CurrentCell.Value = "0";
                                }
                                else
                                {
                                    tempValue = this.dgvCommands.CurrentCell.Value.ToString();
                                    tempValue = tempValue.Substring(0, tempValue.IndexOf("("));
                                    this.dgvCommands.CurrentCell.Value = tempValue;
                                }
                                break;
                            case 6:
                                break;
                            case 18:
                                // Type 18 with Zone-Audio 2 function 6 starts its number at 1. The
                                // value is already bare, so other text is kept.
                                if (parameter1ID == 6)
                                {
                                    if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                    {
                                        this.dgvCommands.CurrentCell.Value = "1";
                                    }
                                    else
                                    {
                                        this.dgvCommands.CurrentCell.Value = this.dgvCommands.CurrentCell.Value.ToString();
                                    }
                                }
                                break;
                        }
                        break;
                    case "colParameter3":
                        switch (type)
                        { 
                            case 3:
                                break;
                            case 13:
                                break;
                            case 0:
                                break;
                            case 1:
                                break;
                            case 4:
                                break;
                            case 9:
                                break;
                            case 10:
                                // Type 10 functions 9 and 10 start Parameter3 at 0 when it is N/A.
                                switch (parameter1ID)
                                {
                                    case 9:
                                    case 10:
                                        if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                        {
                                            this.dgvCommands.CurrentCell.Value = "0";
                                        }
                                        else
                                        {
                                            this.dgvCommands.CurrentCell.Value = this.dgvCommands.CurrentCell.Value.ToString();
                                        }
                                        break;
                                }
                                break;
                            case 5:
                                break;
                            case 6:
                                break;
                            case 18:
                                // Type 18 function 6 starts Parameter3 at 1 when it is N/A.
                                if (parameter1ID == 6)
                                {
                                    if (this.dgvCommands.CurrentCell.Value.ToString() == "N/A")
                                    {
                                        this.dgvCommands.CurrentCell.Value = "1";
                                    }
                                    else
                                    {
                                        this.dgvCommands.CurrentCell.Value = this.dgvCommands.CurrentCell.Value.ToString();
                                    }
                                }
                                break;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Validates a typed parameter after editing. int.TryParse reads the cell, values outside
        /// 0–255 fall back to a default for the type, the cell gets its label back and the hidden
        /// ID takes the bare number. Text that is not a number parses as 0, which is in range, so
        /// it is kept as 0.
        /// </summary>
        private void dgvCommands_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                string tempValue = string.Empty;
                byte type = byte.Parse(this.dgvCommands.CurrentRow.Cells["colTypeID"].Value.ToString());
                byte parameter1ID = byte.Parse(this.dgvCommands.CurrentRow.Cells["colParameter1ID"].Value.ToString());
                byte parameter2ID = byte.Parse(this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value.ToString());
                // result starts at -1, but each TryParse overwrites it, with 0 when parsing fails.
                int result = -1;
                // High and Low stay 0 unless a Parameter3 number is split below.
                int High = 0, Low = 0;
                switch (this.dgvCommands.CurrentCell.OwningColumn.Name)
                {
                    case "colParameter1":
                        switch (type)
                        {
                            case 3:
                                break;
                            case 13:
                                // Type 13 example: typing 300 gives 1, typing abc gives 0, and
                                // typing 12 gives 12. The cell stays unlabelled.
                                int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter1"].Value.ToString(), out result);
                                if (result < 0 || result > 255) { result = 1; }
                                this.dgvCommands.CurrentCell.Value = result.ToString();
                                this.dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = result.ToString();
                                break;
                            case 0:
                                // Types 0 and 1 label Parameter1 as an area, 2 and 7 as a switch,
                                // and 4 as a channel, all with the same 0–255 range and fallback
                                // 1. Example: 300 in a type-0 row becomes 1(Area no.) with ID 1.
                                int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter1"].Value.ToString(), out result);
                                if (result < 0 || result > 255) { result = 1; }
                                this.dgvCommands.CurrentCell.Value = result.ToString() + "(Area no.)";
                                this.dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = result.ToString();
                                break;
                            case 1:
                                int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter1"].Value.ToString(), out result);
                                if (result < 0 || result > 255) { result = 1; }
                                this.dgvCommands.CurrentCell.Value = result.ToString() + "(Area no.)";
                                this.dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = result.ToString();
                                break;
                            case 2:
                                int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter1"].Value.ToString(), out result);
                                if (result < 0 || result > 255) { result = 1; }
                                this.dgvCommands.CurrentCell.Value = result.ToString() + "(Switch no.)";
                                this.dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = result.ToString();
                                break;
                            case 4:
                                int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter1"].Value.ToString(), out result);
                                if (result < 0 || result > 255) { result = 1; }
                                this.dgvCommands.CurrentCell.Value = result.ToString() + "(Channel No.)";
                                this.dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = result.ToString();
                                break;
                            case 7:
                                int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter1"].Value.ToString(), out result);
                                if (result < 0 || result > 255) { result = 1; }
                                this.dgvCommands.CurrentCell.Value = result.ToString() + "(Switch no.)";
                                this.dgvCommands.CurrentRow.Cells["colParameter1ID"].Value = result.ToString();
                                break;
                            case 9:
                                break;
                            case 10:
                                break;
                            case 5:
                                break;
                            case 6:
                                break;
                            case 18:
                                break;
                        }
                        break;
                    case "colParameter2":
                        switch (type)
                        {
                            case 3:
                                break;
                            case 13:
                                break;
                            case 0:
                                // Scene and sequence numbers fall back to 0 instead of 1.
                                int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString(), out result);
                                if (result < 0 || result > 255) { result = 0; }
                                this.dgvCommands.CurrentCell.Value = result.ToString() + "(Scene no.)";
                                this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
                                break;
                            case 1:
                                int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString(), out result);
                                if (result < 0 || result > 255) { result = 0; }
                                this.dgvCommands.CurrentCell.Value = result.ToString() + "(Sequence no.)";
                                this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
                                break;
                            case 2:
                                break;
                            case 4:
                                break;
                            case 7:
                                break;
                            case 9:
                                // Type 9's number falls back to 1 and is labelled (No.).
                                int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString(), out result);
                                if (result < 0 || result > 255) { result = 1; }
                                this.dgvCommands.CurrentCell.Value = result.ToString() + "(No.)";
                                this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
                                break;
                            case 10:
                                // The Panel Control functions listed are exactly the ones
                                // CellClick unlocks for a typed Parameter2. Their value stays
                                // unlabelled, with fallback 1.
                                switch (parameter1ID)
                                {
                                    case 9:
                                    case 10:
                                    case 15:
                                    case 16:
                                    case 17:
                                    case 18:
                                    case 22:
                                        int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString(), out result);
                                        if (result < 0 || result > 255) { result = 1; }
                                        this.dgvCommands.CurrentCell.Value = result.ToString();
                                        this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
                                        break;
                                }
                                break;
                            case 5:
                                // Type 5 labels its scene number the same way as type 0, with
                                // fallback 0.
                                int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString(), out result);
                                if (result < 0 || result > 255) { result = 0; }
                                this.dgvCommands.CurrentCell.Value = result.ToString() + "(Scene no.)";
                                this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
                                break;
                            case 6:
                                break;
                            // Zone-Audio 2 function 6: a bare number with fallback 1.
                            case 18:
                                if (parameter1ID == 6)
                                {
                                    int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter2"].Value.ToString(), out result);
                                    if (result < 0 || result > 255) { result = 1; }
                                    this.dgvCommands.CurrentCell.Value = result.ToString();
                                    this.dgvCommands.CurrentRow.Cells["colParameter2ID"].Value = result.ToString();
                                }
                                break;
                        }
                        break;
                    case "colParameter3":
                        switch (type)
                        {
                            case 3:
                                break;
                            case 13:
                                break;
                            case 0:
                                break;
                            case 1:
                                break;
                            case 4:
                                break;
                            case 9:
                                break;
                            case 10:
                                break;
                            case 5:
                                break;
                            case 6:
                                break;
                            case 18:
                                switch (parameter1ID)
                                { 
                                    // Source Control
                                    case 1:
                                        break;
                                    // Play Mode
                                    case 2:
                                        break;
                                    // Play List/Radio Channel
                                    case 3:
                                        // Play-list items 3 and 6 store a 16-bit number: 300 gives
                                        // high 1 and low 44, and the cell shows 300. Only 0–65535
                                        // fits the two bytes Save sends. Text that does not parse
                                        // becomes 0, with both bytes 0.
                                        if (parameter2ID == 3 || parameter2ID == 6)
                                        {
                                            int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter3"].Value.ToString(), out result);
                                            if (result == -1) { result = 0; }
                                            else
                                            {
                                                High = result / 256;
                                                Low = result % 256;
                                            }
                                            this.dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = High.ToString();
                                            this.dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = Low.ToString();
                                            this.dgvCommands.CurrentRow.Cells["colParameter3"].Value = result.ToString();
                                        }
                                        break;
                                    // Play Control
                                    case 4:
                                        break;
                                    // Volume Control
                                    case 5:
                                        break;
                                    // Function 6 splits its Parameter3 number the same way.
                                    case 6:
                                        int.TryParse(this.dgvCommands.CurrentRow.Cells["colParameter3"].Value.ToString(), out result);
                                        if (result == -1) { result = 0; }
                                        else
                                        {
                                            High = result / 256;
                                            Low = result % 256;
                                        }
                                        this.dgvCommands.CurrentRow.Cells["colParameter3ID_High"].Value = High.ToString();
                                        this.dgvCommands.CurrentRow.Cells["colParameter3ID_Low"].Value = Low.ToString();
                                        this.dgvCommands.CurrentRow.Cells["colParameter3"].Value = result.ToString();
                                        break;
                                }
                                break;
                        }
                        break;
                }
            }
        }

        #region Sync CheckedChanged, Button Click Event
        /// <summary>
        /// Paints a ticked sync box red and an unticked one in the normal text colour. Unticking
        /// any box unticks Sync All, and ticking the last of the six ticks Sync All with the
        /// sender's red. Setting CheckState in code raises no Click, so these updates do not
        /// re-enter the handlers.
        /// </summary>
        private void Sync_Click(object sender, EventArgs e)
        {
            (sender as CheckBox).ForeColor = (sender as CheckBox).CheckState == CheckState.Checked ? System.Drawing.Color.Red : System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);
            if ((sender as CheckBox).CheckState == CheckState.Unchecked)
            {
                this.chkSync_All.CheckState = CheckState.Unchecked;
                this.chkSync_All.ForeColor = (sender as CheckBox).ForeColor;
            }
            // All six must be ticked; Sync All is never ticked by this handler while any one is
            // clear.
            if (this.chkSync_SubnetID.CheckState == CheckState.Checked &&
                this.chkSync_DeviceID.CheckState == CheckState.Checked &&
                this.chkSync_Type.CheckState == CheckState.Checked &&
                this.chkSync_Parameter1.CheckState == CheckState.Checked &&
                this.chkSync_Parameter2.CheckState == CheckState.Checked &&
                this.chkSync_Parameter3.CheckState == CheckState.Checked)
            {
                this.chkSync_All.CheckState = CheckState.Checked;
                this.chkSync_All.ForeColor = (sender as CheckBox).ForeColor;
            }
        }

        /// <summary>
        /// Pushes Sync All's state and colour to all six boxes, so ticking it turns every sync
        /// option on and unticking it turns every one off.
        /// </summary>
        private void chkSync_All_Click(object sender, EventArgs e)
        {
            (sender as CheckBox).ForeColor = (sender as CheckBox).CheckState == CheckState.Checked ? System.Drawing.Color.Red : System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);
            this.chkSync_SubnetID.CheckState = (sender as CheckBox).CheckState;
            this.chkSync_DeviceID.CheckState = (sender as CheckBox).CheckState;
            this.chkSync_Type.CheckState = (sender as CheckBox).CheckState;
            this.chkSync_Parameter1.CheckState = (sender as CheckBox).CheckState;
            this.chkSync_Parameter2.CheckState = (sender as CheckBox).CheckState;
            this.chkSync_Parameter3.CheckState = (sender as CheckBox).CheckState;
            this.chkSync_SubnetID.ForeColor = (sender as CheckBox).ForeColor;
            this.chkSync_DeviceID.ForeColor = (sender as CheckBox).ForeColor;
            this.chkSync_Type.ForeColor = (sender as CheckBox).ForeColor;
            this.chkSync_Parameter1.ForeColor = (sender as CheckBox).ForeColor;
            this.chkSync_Parameter2.ForeColor = (sender as CheckBox).ForeColor;
            this.chkSync_Parameter3.ForeColor = (sender as CheckBox).ForeColor;
        }

        /// <summary>
        /// Does nothing while pain is true. Otherwise, if the sync box for the changed column is
        /// ticked, it copies the new value from the changed row to other rows, then marks the
        /// changed row modified. ID columns, Subnet ID, Device ID and Type go to every row; the
        /// visible parameter texts go only to rows with the same type ID, because their labels
        /// depend on the type.
        /// </summary>
        private void dgvCommands_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // check synchronous
            if (!pain)
            {
                // Changes in the header row have index -1 and are skipped.
                if (e.RowIndex != -1)
                {
                    // The column is looked up through e.ColumnIndex, not CurrentCell, because
                    // handler writes to ID columns arrive here while the current cell is a
                    // different column.
                    switch (this.dgvCommands.Columns[e.ColumnIndex].Name)
                    {
                        case "colSubnetID":
                            if (this.chkSync_SubnetID.CheckState == CheckState.Checked)
                            {
                                for (int i = 0; i < this.dgvCommands.Rows.Count; i++)
                                {
                                    this.dgvCommands.Rows[i].Cells["colSubnetID"].Value = this.dgvCommands.Rows[e.RowIndex].Cells["colSubnetID"].Value.ToString();
                                }
                            }
                            break;
                        case "colDeviceID":
                            if (this.chkSync_DeviceID.CheckState == CheckState.Checked)
                            {
                                for (int i = 0; i < this.dgvCommands.Rows.Count; i++)
                                {
                                    this.dgvCommands.Rows[i].Cells["colDeviceID"].Value = this.dgvCommands.Rows[e.RowIndex].Cells["colDeviceID"].Value.ToString();
                                }
                            }
                            break;
                        // The Type sync box covers both the hidden type ID and the visible Type
                        // text, so each is copied when it is written.
                        case "colTypeID":
                            if (this.chkSync_Type.CheckState == CheckState.Checked)
                            {
                                for (int i = 0; i < this.dgvCommands.Rows.Count; i++)
                                {
                                    this.dgvCommands.Rows[i].Cells["colTypeID"].Value = this.dgvCommands.Rows[e.RowIndex].Cells["colTypeID"].Value.ToString();
                                }
                            }
                            break;
                        case "colType":
                            if (this.chkSync_Type.CheckState == CheckState.Checked)
                            {
                                for (int i = 0; i < this.dgvCommands.Rows.Count; i++)
                                {
                                    this.dgvCommands.Rows[i].Cells["colType"].Value = this.dgvCommands.Rows[e.RowIndex].Cells["colType"].Value.ToString();
                                }
                            }
                            break;
                        case "colParameter1ID":
                            if (this.chkSync_Parameter1.CheckState == CheckState.Checked)
                            {
                                for (int i = 0; i < this.dgvCommands.Rows.Count; i++)
                                {
                                    this.dgvCommands.Rows[i].Cells["colParameter1ID"].Value = this.dgvCommands.Rows[e.RowIndex].Cells["colParameter1ID"].Value.ToString();
                                }
                            }
                            break;
                        case "colParameter1":
                            if (this.chkSync_Parameter1.CheckState == CheckState.Checked)
                            {
                                for (int i = 0; i < this.dgvCommands.Rows.Count; i++)
                                {
                                    // The type test compares colTypeID as text; rows of another
                                    // type keep their own Parameter1 text.
                                    if (this.dgvCommands.Rows[i].Cells["colTypeID"].Value.ToString() == this.dgvCommands.Rows[e.RowIndex].Cells["colTypeID"].Value.ToString())
                                        this.dgvCommands.Rows[i].Cells["colParameter1"].Value = this.dgvCommands.Rows[e.RowIndex].Cells["colParameter1"].Value.ToString();
                                }
                            }
                            break;
                        // Parameter2ID is copied to every row regardless of type, unlike the
                        // Parameter2 text below.
                        case "colParameter2ID":
                            if (this.chkSync_Parameter2.CheckState == CheckState.Checked)
                            {
                                for (int i = 0; i < this.dgvCommands.Rows.Count; i++)
                                {
                                    this.dgvCommands.Rows[i].Cells["colParameter2ID"].Value = this.dgvCommands.Rows[e.RowIndex].Cells["colParameter2ID"].Value.ToString();
                                }
                            }
                            break;
                        case "colParameter2":
                            if (this.chkSync_Parameter2.CheckState == CheckState.Checked)
                            {
                                for (int i = 0; i < this.dgvCommands.Rows.Count; i++)
                                {
                                    if (this.dgvCommands.Rows[i].Cells["colTypeID"].Value.ToString() == this.dgvCommands.Rows[e.RowIndex].Cells["colTypeID"].Value.ToString())
                                        this.dgvCommands.Rows[i].Cells["colParameter2"].Value = this.dgvCommands.Rows[e.RowIndex].Cells["colParameter2"].Value.ToString();
                                }
                            }
                            break;
                        case "colParameter3ID_High":
                            if (this.chkSync_Parameter3.CheckState == CheckState.Checked)
                            {
                                for (int i = 0; i < this.dgvCommands.Rows.Count; i++)
                                {
                                    this.dgvCommands.Rows[i].Cells["colParameter3ID_High"].Value = this.dgvCommands.Rows[e.RowIndex].Cells["colParameter3ID_High"].Value.ToString();
                                }
                            }
                            break;
                        case "colParameter3ID_Low":
                            if (this.chkSync_Parameter3.CheckState == CheckState.Checked)
                            {
                                for (int i = 0; i < this.dgvCommands.Rows.Count; i++)
                                {
                                    this.dgvCommands.Rows[i].Cells["colParameter3ID_Low"].Value = this.dgvCommands.Rows[e.RowIndex].Cells["colParameter3ID_Low"].Value.ToString();
                                }
                            }
                            break;
                        case "colParameter3":
                            if (this.chkSync_Parameter3.CheckState == CheckState.Checked)
                            {
                                for (int i = 0; i < this.dgvCommands.Rows.Count; i++)
                                {
                                    if (this.dgvCommands.Rows[i].Cells["colTypeID"].Value.ToString() == this.dgvCommands.Rows[e.RowIndex].Cells["colTypeID"].Value.ToString())
                                        this.dgvCommands.Rows[i].Cells["colParameter3"].Value = this.dgvCommands.Rows[e.RowIndex].Cells["colParameter3"].Value.ToString();
                                }
                            }
                            break;
                    }
                    // Any value change made while pain is false marks the row modified (status 1,
                    // modify icon). That includes values written by the overlay pickers and by the
                    // sync loops above. Save looks only at this status, so any programmatic write
                    // that must not cause a resend has to happen with pain set to true, as Load
                    // and _OnDataArrival do. The status writes are made so too: Mono raises this event
                    // for every boxed value written, and the handler would call itself without end.
                    this.pain = true;
                    // Status 1 is what Save selects rows by, and it stays until a matching reply
                    // arrives in _OnDataArrival.
                    this.dgvCommands.Rows[e.RowIndex].Cells["colStatus_Value"].Value = 1;
                    this.dgvCommands.Rows[e.RowIndex].Cells["colStatus"].Value = this.picModify.Image;
                    this.pain = false;
                }
            }
        }

        /// <summary>
        /// Sends one ten-byte packet with operate code 0xD21E for each row whose status is above 0,
        /// addressed to Variable.subnetID and Variable.deviceID. Rows keep their status here;
        /// replies handled by _OnDataArrival later set each one to normal or error.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the whole loop, including the Function.Delay call after each
            // send.
            this.Cursor = Cursors.WaitCursor;
            // The packet goes to the device given by Variable's subnet and device IDs; the row's
            // own subnet and device go into the payload.
            Variable.udpPackage.subnetID = Variable.subnetID;
            Variable.udpPackage.deviceID = Variable.deviceID;
            Variable.udpPackage.operateCode = 0xD21E;
            // Bytes 0 and 1 are the same for every row, so they are set once. Bytes 2–9 are
            // overwritten for each row in the one shared array.
            Variable.udpPackage.addtional = new byte[10];
            Variable.udpPackage.addtional[0] = this.dryContactNO;
            Variable.udpPackage.addtional[1] = this.status;
            foreach (DataGridViewRow row in this.dgvCommands.Rows)
            {
                // Status 1 (modified) and 2 (error) both qualify, so rows that failed are sent
                // again and normal rows are skipped.
                if (int.Parse(row.Cells["colStatus_Value"].Value.ToString()) > 0)
                {
                    // The device index is zero-based: NO 1 is sent as 0, matching the + 1 applied
                    // to reply byte 3.
                    Variable.udpPackage.addtional[2] = (byte)(byte.Parse(row.Cells["colNO"].Value.ToString()) - 1);
                    // Every ID cell must hold text from 0 to 255 at this point, or byte.Parse
                    // throws and the remaining rows are not sent.
                    Variable.udpPackage.addtional[3] = byte.Parse(row.Cells["colTypeID"].Value.ToString());
                    Variable.udpPackage.addtional[4] = byte.Parse(row.Cells["colSubnetID"].Value.ToString());
                    Variable.udpPackage.addtional[5] = byte.Parse(row.Cells["colDeviceID"].Value.ToString());
                    Variable.udpPackage.addtional[6] = byte.Parse(row.Cells["colParameter1ID"].Value.ToString());
                    Variable.udpPackage.addtional[7] = byte.Parse(row.Cells["colParameter2ID"].Value.ToString());
                    // Parameter3 goes out as two bytes, high then low, as the pickers and
                    // CellEndEdit split it.
                    Variable.udpPackage.addtional[8] = byte.Parse(row.Cells["colParameter3ID_High"].Value.ToString());
                    Variable.udpPackage.addtional[9] = byte.Parse(row.Cells["colParameter3ID_Low"].Value.ToString());
                    // Send is called once per row, after the shared package has been filled for
                    // that row.
                    Variable.udpSocket.Send();
                    // Function.Delay(200, false) is called after every send, before the next row
                    // is filled.
                    Function.Delay(200, false);
                }
            }
            // The cursor is restored only after the last qualifying row has been sent.
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container when there is one; base.Dispose then handles the
            // form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSWave_Commands_Settings));
            this.grpCommandsSettings = new System.Windows.Forms.GroupBox();
            this.dgvCommands = new System.Windows.Forms.DataGridView();
            this.grpSynchronouslyOption = new System.Windows.Forms.GroupBox();
            this.picError = new System.Windows.Forms.PictureBox();
            this.picModify = new System.Windows.Forms.PictureBox();
            this.chkSync_All = new System.Windows.Forms.CheckBox();
            this.picNormal = new System.Windows.Forms.PictureBox();
            this.chkSync_Parameter3 = new System.Windows.Forms.CheckBox();
            this.chkSync_Parameter2 = new System.Windows.Forms.CheckBox();
            this.chkSync_Parameter1 = new System.Windows.Forms.CheckBox();
            this.chkSync_Type = new System.Windows.Forms.CheckBox();
            this.chkSync_DeviceID = new System.Windows.Forms.CheckBox();
            this.chkSync_SubnetID = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.colNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubnetID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTypeID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colParameter1ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParameter1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParameter2ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParameter2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParameter3ID_High = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParameter3ID_Low = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colParameter3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus_Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewImageColumn();
            this.grpCommandsSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommands)).BeginInit();
            this.grpSynchronouslyOption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNormal)).BeginInit();
            this.SuspendLayout();
            // 
            // grpCommandsSettings
            // 
            this.grpCommandsSettings.Controls.Add(this.dgvCommands);
            this.grpCommandsSettings.Location = new System.Drawing.Point(12, 60);
            this.grpCommandsSettings.Name = "grpCommandsSettings";
            this.grpCommandsSettings.Size = new System.Drawing.Size(988, 400);
            this.grpCommandsSettings.TabIndex = 0;
            this.grpCommandsSettings.TabStop = false;
            // 
            // dgvCommands
            // 
            this.dgvCommands.AllowUserToAddRows = false;
            this.dgvCommands.AllowUserToDeleteRows = false;
            this.dgvCommands.AllowUserToResizeRows = false;
            this.dgvCommands.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCommands.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvCommands.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCommands.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNO,
            this.colSubnetID,
            this.colDeviceID,
            this.colTypeID,
            this.colType,
            this.colParameter1ID,
            this.colParameter1,
            this.colParameter2ID,
            this.colParameter2,
            this.colParameter3ID_High,
            this.colParameter3ID_Low,
            this.colParameter3,
            this.colStatus_Value,
            this.colStatus});
            this.dgvCommands.Location = new System.Drawing.Point(6, 20);
            this.dgvCommands.MultiSelect = false;
            this.dgvCommands.Name = "dgvCommands";
            this.dgvCommands.RowHeadersVisible = false;
            this.dgvCommands.RowTemplate.Height = 23;
            this.dgvCommands.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCommands.Size = new System.Drawing.Size(976, 374);
            this.dgvCommands.TabIndex = 27;
            this.dgvCommands.TabStop = false;
            // 
            // grpSynchronouslyOption
            // 
            this.grpSynchronouslyOption.Controls.Add(this.picError);
            this.grpSynchronouslyOption.Controls.Add(this.picModify);
            this.grpSynchronouslyOption.Controls.Add(this.chkSync_All);
            this.grpSynchronouslyOption.Controls.Add(this.picNormal);
            this.grpSynchronouslyOption.Controls.Add(this.chkSync_Parameter3);
            this.grpSynchronouslyOption.Controls.Add(this.chkSync_Parameter2);
            this.grpSynchronouslyOption.Controls.Add(this.chkSync_Parameter1);
            this.grpSynchronouslyOption.Controls.Add(this.chkSync_Type);
            this.grpSynchronouslyOption.Controls.Add(this.chkSync_DeviceID);
            this.grpSynchronouslyOption.Controls.Add(this.chkSync_SubnetID);
            this.grpSynchronouslyOption.Location = new System.Drawing.Point(12, 12);
            this.grpSynchronouslyOption.Name = "grpSynchronouslyOption";
            this.grpSynchronouslyOption.Size = new System.Drawing.Size(988, 42);
            this.grpSynchronouslyOption.TabIndex = 28;
            this.grpSynchronouslyOption.TabStop = false;
            this.grpSynchronouslyOption.Text = "Synchronously Option";
            // 
            // picError
            // 
            this.picError.Image = ((System.Drawing.Image)(resources.GetObject("picError.Image")));
            this.picError.Location = new System.Drawing.Point(938, 20);
            this.picError.Name = "picError";
            this.picError.Size = new System.Drawing.Size(16, 16);
            this.picError.TabIndex = 31;
            this.picError.TabStop = false;
            this.picError.Visible = false;
            // 
            // picModify
            // 
            this.picModify.Image = ((System.Drawing.Image)(resources.GetObject("picModify.Image")));
            this.picModify.Location = new System.Drawing.Point(916, 20);
            this.picModify.Name = "picModify";
            this.picModify.Size = new System.Drawing.Size(16, 16);
            this.picModify.TabIndex = 30;
            this.picModify.TabStop = false;
            this.picModify.Visible = false;
            // 
            // chkSync_All
            // 
            this.chkSync_All.AutoSize = true;
            this.chkSync_All.Location = new System.Drawing.Point(816, 20);
            this.chkSync_All.Name = "chkSync_All";
            this.chkSync_All.Size = new System.Drawing.Size(72, 16);
            this.chkSync_All.TabIndex = 6;
            this.chkSync_All.Text = "Sync All";
            this.chkSync_All.UseVisualStyleBackColor = true;
            // 
            // picNormal
            // 
            this.picNormal.Image = ((System.Drawing.Image)(resources.GetObject("picNormal.Image")));
            this.picNormal.Location = new System.Drawing.Point(894, 20);
            this.picNormal.Name = "picNormal";
            this.picNormal.Size = new System.Drawing.Size(16, 16);
            this.picNormal.TabIndex = 29;
            this.picNormal.TabStop = false;
            this.picNormal.Visible = false;
            // 
            // chkSync_Parameter3
            // 
            this.chkSync_Parameter3.AutoSize = true;
            this.chkSync_Parameter3.Location = new System.Drawing.Point(670, 20);
            this.chkSync_Parameter3.Name = "chkSync_Parameter3";
            this.chkSync_Parameter3.Size = new System.Drawing.Size(120, 16);
            this.chkSync_Parameter3.TabIndex = 5;
            this.chkSync_Parameter3.Text = "Sync Parameter 3";
            this.chkSync_Parameter3.UseVisualStyleBackColor = true;
            // 
            // chkSync_Parameter2
            // 
            this.chkSync_Parameter2.AutoSize = true;
            this.chkSync_Parameter2.Location = new System.Drawing.Point(524, 20);
            this.chkSync_Parameter2.Name = "chkSync_Parameter2";
            this.chkSync_Parameter2.Size = new System.Drawing.Size(120, 16);
            this.chkSync_Parameter2.TabIndex = 4;
            this.chkSync_Parameter2.Text = "Sync Parameter 2";
            this.chkSync_Parameter2.UseVisualStyleBackColor = true;
            // 
            // chkSync_Parameter1
            // 
            this.chkSync_Parameter1.AutoSize = true;
            this.chkSync_Parameter1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkSync_Parameter1.Location = new System.Drawing.Point(378, 20);
            this.chkSync_Parameter1.Name = "chkSync_Parameter1";
            this.chkSync_Parameter1.Size = new System.Drawing.Size(120, 16);
            this.chkSync_Parameter1.TabIndex = 3;
            this.chkSync_Parameter1.Text = "Sync Parameter 1";
            this.chkSync_Parameter1.UseVisualStyleBackColor = true;
            // 
            // chkSync_Type
            // 
            this.chkSync_Type.AutoSize = true;
            this.chkSync_Type.Location = new System.Drawing.Point(274, 20);
            this.chkSync_Type.Name = "chkSync_Type";
            this.chkSync_Type.Size = new System.Drawing.Size(78, 16);
            this.chkSync_Type.TabIndex = 2;
            this.chkSync_Type.Text = "Sync Type";
            this.chkSync_Type.UseVisualStyleBackColor = true;
            // 
            // chkSync_DeviceID
            // 
            this.chkSync_DeviceID.AutoSize = true;
            this.chkSync_DeviceID.Location = new System.Drawing.Point(140, 20);
            this.chkSync_DeviceID.Name = "chkSync_DeviceID";
            this.chkSync_DeviceID.Size = new System.Drawing.Size(108, 16);
            this.chkSync_DeviceID.TabIndex = 1;
            this.chkSync_DeviceID.Text = "Sync Device ID";
            this.chkSync_DeviceID.UseVisualStyleBackColor = true;
            // 
            // chkSync_SubnetID
            // 
            this.chkSync_SubnetID.AutoSize = true;
            this.chkSync_SubnetID.Location = new System.Drawing.Point(6, 20);
            this.chkSync_SubnetID.Name = "chkSync_SubnetID";
            this.chkSync_SubnetID.Size = new System.Drawing.Size(108, 16);
            this.chkSync_SubnetID.TabIndex = 0;
            this.chkSync_SubnetID.Text = "Sync Subnet ID";
            this.chkSync_SubnetID.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(844, 466);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 28;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(925, 466);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 28;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // colNO
            // 
            this.colNO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colNO.FillWeight = 20F;
            this.colNO.HeaderText = "NO.";
            this.colNO.Name = "colNO";
            this.colNO.ReadOnly = true;
            this.colNO.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNO.Width = 39;
            // 
            // colSubnetID
            // 
            this.colSubnetID.FillWeight = 40F;
            this.colSubnetID.HeaderText = "Subnet ID";
            this.colSubnetID.Name = "colSubnetID";
            this.colSubnetID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDeviceID
            // 
            this.colDeviceID.FillWeight = 40F;
            this.colDeviceID.HeaderText = "Device ID";
            this.colDeviceID.Name = "colDeviceID";
            this.colDeviceID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTypeID
            // 
            this.colTypeID.HeaderText = "Type ID";
            this.colTypeID.Name = "colTypeID";
            this.colTypeID.ReadOnly = true;
            this.colTypeID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTypeID.Visible = false;
            // 
            // colType
            // 
            this.colType.HeaderText = "Type";
            this.colType.Name = "colType";
            this.colType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colParameter1ID
            // 
            this.colParameter1ID.HeaderText = "Parameter1 ID";
            this.colParameter1ID.Name = "colParameter1ID";
            this.colParameter1ID.ReadOnly = true;
            this.colParameter1ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colParameter1ID.Visible = false;
            // 
            // colParameter1
            // 
            this.colParameter1.HeaderText = "Parameter1";
            this.colParameter1.Name = "colParameter1";
            this.colParameter1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colParameter2ID
            // 
            this.colParameter2ID.HeaderText = "Parameter2 ID";
            this.colParameter2ID.Name = "colParameter2ID";
            this.colParameter2ID.ReadOnly = true;
            this.colParameter2ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colParameter2ID.Visible = false;
            // 
            // colParameter2
            // 
            this.colParameter2.HeaderText = "Parameter2";
            this.colParameter2.Name = "colParameter2";
            this.colParameter2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colParameter3ID_High
            // 
            this.colParameter3ID_High.HeaderText = "Parameter3 ID High";
            this.colParameter3ID_High.Name = "colParameter3ID_High";
            this.colParameter3ID_High.ReadOnly = true;
            this.colParameter3ID_High.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colParameter3ID_High.Visible = false;
            // 
            // colParameter3ID_Low
            // 
            this.colParameter3ID_Low.HeaderText = "Parameter3 ID Low";
            this.colParameter3ID_Low.Name = "colParameter3ID_Low";
            this.colParameter3ID_Low.ReadOnly = true;
            this.colParameter3ID_Low.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colParameter3ID_Low.Visible = false;
            // 
            // colParameter3
            // 
            this.colParameter3.HeaderText = "Parameter3";
            this.colParameter3.Name = "colParameter3";
            this.colParameter3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStatus_Value
            // 
            this.colStatus_Value.HeaderText = "Status Value";
            this.colStatus_Value.Name = "colStatus_Value";
            this.colStatus_Value.Visible = false;
            // 
            // colStatus
            // 
            this.colStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colStatus.FillWeight = 30F;
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colStatus.Width = 55;
            // 
            // frmSWave_Commands_Settings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1012, 501);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpSynchronouslyOption);
            this.Controls.Add(this.grpCommandsSettings);
            this.Name = "frmSWave_Commands_Settings";
            this.Text = "Commands Settings";
            this.grpCommandsSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCommands)).EndInit();
            this.grpSynchronouslyOption.ResumeLayout(false);
            this.grpSynchronouslyOption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picModify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNormal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
