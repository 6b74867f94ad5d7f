/*
 * Configures a device with two dimmer channels and one relay over UDP, on three tabs: Channel
 * (limits, delays, remarks), Scene (per-scene running time, intensities and relay state) and Dry
 * Contact (enable flags, contact types and their commands). Every request fills the shared
 * Variable.udpPackage and then calls Variable.udpSocket.Send. Replies arrive in _OnDataArrival,
 * keyed by the request's operate code plus one, and write into the controls and grids. Each scene
 * row keeps a SceneInfo struct in its Tag. Because a struct is copied out of Tag, every edit must
 * assign it back. The isRead flag silences edit handlers while scenes load, and isScan blocks
 * command reads while contact types are scanned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Text;

namespace Products {
	public partial class frmTrailClick_2D1R : BaseForm_General {
		//
		// Channel
		//
		private bool isRead = false;
		/// <summary>
		/// Edit mode of the scene grid: "Scene Remark", "Scene Running Time" or empty. The Modify
		/// buttons set it; the save handler and the cell-click handler act on it.
		/// </summary>
		private string modify = String.Empty;
		/// <summary>
		/// Scratch copy of one scene row's SceneInfo. Since SceneInfo is a struct, reading it from
		/// a row's Tag yields a copy, so each change is only kept once it is assigned back to the
		/// Tag. The remark reply also reuses it to build each new row.
		/// </summary>
		private SceneInfo sceneInfo = new SceneInfo();
		/// <summary>
		/// A single picker that is moved over whichever running-time cell is clicked, instead of
		/// giving each cell an editor of its own.
		/// </summary>
		private DateTimePicker date = new DateTimePicker();// 时间控件对象 
		/// <summary>
		/// Row whose SET_SCENE_INFO reply is awaited. The reply handler marks this row normal or
		/// error and commits the saved running-time bytes into its struct.
		/// </summary>
		private DataGridViewRow dgvr_Saved = null;
		/// <summary>
		/// High byte of the last running time sent. It is copied into the row's struct only when
		/// the device reports success, so a failed save leaves the struct at its old value.
		/// </summary>
		private byte running_High_Saved = 0;
		/// <summary>
		/// Low byte partner of running_High_Saved, committed under the same success rule.
		/// </summary>
		private byte running_Low_Saved = 0;
		/// <summary>
		/// Number given to the next dry contact row by GetDryContactType. ReadDryContactType resets
		/// it to 1 before each type scan.
		/// </summary>
		private int row = 0;
		/// <summary>
		/// True while a type scan waits for its reply. Grid clicks and Confirm then skip their
		/// command reads, because the rows are still being rebuilt.
		/// </summary>
		private bool isScan = false;

		/// <summary>
		/// Wires every event handler after the designer builds the controls. Several buttons share
		/// one handler, so those handlers must not assume which button raised them.
		/// </summary>
		public frmTrailClick_2D1R() {
			InitializeComponent();

			this.Load += new System.EventHandler(this.frmTrailClick_2D1R_Load);

			this.tsmRefresh_Dimmer_LowerLimit.Click += new System.EventHandler(this.tsmRefresh_Dimmer_LowerLimit_Click);
			this.tsmRefresh_Dimmer_HigherLimit.Click += new System.EventHandler(this.tsmRefresh_Dimmer_HigherLimit_Click);
			this.tsmRefresh_Dimmer_Remark.Click += new System.EventHandler(this.tsmRefresh_Dimmer_Remark_Click);
			this.tsmRefresh_Dimmer.Click += new System.EventHandler(this.tsmRefresh_Dimmer_Click);

			this.tsmRefresh_Relay_SwitchingOn.Click += new System.EventHandler(this.tsmRefresh_Relay_SwitchingOn_Click);
			this.tsmRefresh_Relay_Protection.Click += new System.EventHandler(this.tsmRefresh_Relay_Protection_Click);
			this.tsmRefresh_Relay_Remark.Click += new System.EventHandler(this.tsmRefresh_Relay_Remark_Click);
			this.tsmRefresh_Relay.Click += new System.EventHandler(this.tsmRefresh_Relay_Click);

			this.tsmRefresh_All.Click += new System.EventHandler(this.tsmRefresh_All_Click);

			// Both dimmer Save buttons share this handler. Whichever is pressed, it sends the
			// lower and higher limits of both channels together.
			this.btnSave_LowerLimit_HigherLimit_1.Click += new System.EventHandler(this.btnSave_LowerLimit_HigherLimit_Click);
			this.btnSave_LowerLimit_HigherLimit_2.Click += new System.EventHandler(this.btnSave_LowerLimit_HigherLimit_Click);
			this.btnSave_Remark_Dimmer_1.Click += new System.EventHandler(this.btnSave_Remark_Dimmer_1_Click);
			this.btnSave_Remark_Dimmer_2.Click += new System.EventHandler(this.btnSave_Remark_Dimmer_2_Click);
			this.btnSave_SwitchingOn.Click += new System.EventHandler(this.btnSave_SwitchingOn_Click);
			this.btnSave_Protection.Click += new System.EventHandler(this.btnSave_Protection_Click);
			this.btnSave_Remark_Relay.Click += new System.EventHandler(this.btnSave_Remark_Relay_Click);

			this.dgvScene.SelectionChanged += new System.EventHandler(this.dgvScene_SelectionChanged);

			this.btnRead_Scene.Click += new System.EventHandler(this.btnRead_Scene_Click);
			this.cboScene_Resume.SelectedIndexChanged += new System.EventHandler(this.cboScene_Resume_SelectedIndexChanged);
			this.btnSave_Scene_Resume.Click += new System.EventHandler(this.btnSave_Scene_Resume_Click);

			// The three scene Save buttons share one handler, which sends the whole scene record:
			// running time, both intensities and the relay state.
			this.btnSave_Scene_Dimmer_Intensity_1.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
			this.btnSave_Scene_Dimmer_Intensity_2.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);
			this.btnSave_Scene_Relay_ONOFFStatus.Click += new EventHandler(btnSave_Scene_Intensity_ONOFFStatus_Click);

			// Each spin box and scroll bar pair copy values to each other. The loop stops because
			// WinForms raises ValueChanged only when the value actually changes.
			this.nudScene_Dimmer_Intensity_1.ValueChanged += new System.EventHandler(this.nudScene_Dimmer_Intensity_1_ValueChanged);
			this.hsbScene_Dimmer_Intensity_1.ValueChanged += new System.EventHandler(this.hsbScene_Dimmer_Intensity_1_ValueChanged);

			this.nudScene_Dimmer_Intensity_2.ValueChanged += new System.EventHandler(this.nudScene_Dimmer_Intensity_2_ValueChanged);
			this.hsbScene_Dimmer_Intensity_2.ValueChanged += new System.EventHandler(this.hsbScene_Dimmer_Intensity_2_ValueChanged);

			this.btnModify_Scene_Remark.Click += new System.EventHandler(this.btnModify_Scene_Remark_Click);
			this.btnModify_Scene_RunningTime.Click += new System.EventHandler(this.btnModify_Scene_RunningTime_Click);
			this.btnSave_Scene_Modification.Click += new System.EventHandler(this.btnSave_Scene_Modification_Click);
			this.btnCancel_Scene_Modification.Click += new System.EventHandler(this.btnCancel_Scene_Modification_Click);

			//
			// Dry Contact
			//
			this.txtCommand_From.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);
			this.txtCommand_To.KeyPress += new KeyPressEventHandler(Function.OnlyInputFigure);

			this.btnSave_EnableDryContact.Click += new EventHandler(btnSave_EnableDryContact_Click);

			this.tsmRefresh_EnableDryContact.Click += new System.EventHandler(this.tsmRefresh_EnableDryContact_Click);
			this.tsmRefresh_DryContact_Mode.Click += new System.EventHandler(this.tsmRefresh_DryContact_Mode_Click);
			this.tsmRefresh_DryContact_Remark.Click += new System.EventHandler(this.tsmRefresh_DryContact_Remark_Click);
			this.tsmRefresh_DryContact_Delay.Click += new System.EventHandler(this.tsmRefresh_DryContact_Delay_Click);
			this.tsmRefresh_CommandsOfCurrentDryContact.Click += new System.EventHandler(this.tsmRefresh_CommandsOfCurrentDryContact_Click);
			this.tsmRefresh_All_DryContact.Click += new System.EventHandler(this.tsmRefresh_All_DryContact_Click);

			this.dgvDryContactInformation.SelectionChanged += new System.EventHandler(this.dgvDryContactInformation_SelectionChanged);
			this.dgvDryContactInformation.Click += new System.EventHandler(this.dgvDryContactInformation_Click);
			this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);

			this.chkType.Click += new System.EventHandler(this.chkType_Click);
			this.chkMode.Click += new System.EventHandler(this.chkMode_Click);
			this.chkRemark.Click += new System.EventHandler(this.chkRemark_Click);
			this.chkDelay.Click += new System.EventHandler(this.chkDelay_Click);

			this.dgvCommandsOfCurrentDryContact.CellDoubleClick += new DataGridViewCellEventHandler(dgvCommandsOfCurrentDryContact_CellDoubleClick);
			this.dgvScene.CellValueChanged += new DataGridViewCellEventHandler(dgvScene_CellValueChanged);
			this.dgvScene.CellClick += new DataGridViewCellEventHandler(dgvScene_CellClick);
			this.dgvScene.CellLeave += new DataGridViewCellEventHandler(dgvScene_CellLeave);
			this.cboScene_Relay_ONOFFStatus.SelectedIndexChanged += new System.EventHandler(this.cboScene_Relay_ONOFFStatus_SelectedIndexChanged);
			
		}

		#region Base Events
		/// <summary>
		/// Stores the relay choice into the current row's struct as index × 100, so OFF (index 0)
		/// becomes 0 and ON (index 1) becomes 100. It does nothing while isRead is set, so values
		/// loaded from the device are not treated as user edits.
		/// </summary>
		private void cboScene_Relay_ONOFFStatus_SelectedIndexChanged(object sender, EventArgs e) {
			if (!isRead) {
				if (dgvScene.CurrentRow != null) {
					sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
					sceneInfo.onoffStatus = (byte)(cboScene_Relay_ONOFFStatus.SelectedIndex * 100);
					dgvScene.CurrentRow.Tag = sceneInfo;
				}
			}
		}

		/// <summary>
		/// Hides the running-time picker once focus leaves the cell, so it does not stay floating
		/// over another cell.
		/// </summary>
		void dgvScene_CellLeave(object sender, DataGridViewCellEventArgs e) {
			date.Visible = false;
		}

		/// <summary>
		/// The picker only appears in running-time edit mode, only on column 2 (the running time),
		/// and never on the header row (index -1). It is sized to the cell's display rectangle,
		/// with the top shifted down one pixel so the grid line stays visible.
		/// </summary>
		void dgvScene_CellClick(object sender, DataGridViewCellEventArgs e) {
			Rectangle rect = dgvScene.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
			switch (modify) {
				case "Scene Running Time":
					if (e.ColumnIndex == 2 && e.RowIndex != -1) {
						date.Top = rect.Top + 1;
						date.Left = rect.Left;
						date.Height = rect.Height;
						date.Width = rect.Width;
						date.Parent = dgvScene;
						date.Format = DateTimePickerFormat.Custom;
						date.CustomFormat = "mm:ss";
						date.ShowUpDown = true;
						date.Visible = true;
						// The cell holds "mm:ss". Prefixing "00:" makes it parse as a time of day.
						// Example: "05:30" becomes 00:05:30.
						// An empty cell, or one past 59:59, starts the picker at 00:00.
						DateTime parsedTime;
						date.Value = DateTime.TryParse("00:" + Convert.ToString(dgvScene.CurrentCell.Value), out parsedTime) ? parsedTime : DateTime.Today;
						date.ValueChanged += new EventHandler(date_ValueChanged);
						// Calling the handler directly writes the parsed time back into the cell
						// in "mm:ss" form at once, even if the user never changes the picker.
						date_ValueChanged(null, null);
					}

					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Writes the picker's minutes and seconds, zero-padded, into the current row; 5 min 7 s
		/// gives "05:07". This write raises CellValueChanged, which marks the row as modified.
		/// </summary>
		void date_ValueChanged(object sender, EventArgs e) {
			dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value = date.Value.Minute.ToString("00") + ":" + date.Value.Second.ToString("00");
		}

		/// <summary>
		/// Marks a row as edited when its remark (column 1) or running time (column 2) changes.
		/// Status value 0 means normal, 1 modified and 2 error; rows with a value above 0 are the
		/// ones the save loop sends. Changes made while isRead is set are ignored, so freshly read
		/// rows stay normal.
		/// </summary>
		private void dgvScene_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			if (!isRead) {
				if (e.RowIndex != -1 && (e.ColumnIndex == 1 || e.ColumnIndex == 2)) {
					dgvScene.Rows[e.RowIndex].Cells["colScene_Status"].Value = picModify.Image;
					dgvScene.Rows[e.RowIndex].Cells["colScene_StatusValue"].Value = 1;
				}
			}
		}

		/// <summary>
		/// Leaves edit mode and restores every row from its struct. The status is written last
		/// because the remark and time writes raise CellValueChanged and mark the row modified; the
		/// final status write returns it to normal.
		/// </summary>
		private void btnCancel_Scene_Modification_Click(object sender, EventArgs e) {
			modify = String.Empty;
			btnModify_Scene_Remark.Enabled = true;
			btnModify_Scene_RunningTime.Enabled = true;
			btnModify_Scene_Remark.Visible = true;
			btnModify_Scene_RunningTime.Visible = true;
			btnSave_Scene_Modification.Visible = false;
			btnCancel_Scene_Modification.Visible = false;
			dgvScene.Columns["colScene_Remark"].ReadOnly = true;
			foreach (DataGridViewRow dgvr in dgvScene.Rows) {
				sceneInfo = (SceneInfo)dgvr.Tag;
				dgvr.Cells["colScene_Remark"].Value = sceneInfo.remark;
				// The running time is stored as seconds split into two bytes. For example, high 1
				// and low 44 give 1×256+44 = 300 s, shown as "05:00".
				dgvr.Cells["colScene_RunningTime"].Value = ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) / 60).ToString("00") + ":" + ((sceneInfo.runningTime_High * 256 + sceneInfo.runningTime_Low) % 60).ToString("00");
				dgvr.Cells["colScene_Status"].Value = picNormal.Image;
				dgvr.Cells["colScene_StatusValue"].Value = 0;
			}
			if (dgvScene.CurrentRow != null) {
				sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
				nudScene_Dimmer_Intensity_1.Value = sceneInfo.intensity1;
				nudScene_Dimmer_Intensity_2.Value = sceneInfo.intensity2;
				// onoffStatus holds 0 or 100, so dividing by 100 gives combo index 0 (OFF) or 1
				// (ON).
				cboScene_Relay_ONOFFStatus.SelectedIndex = sceneInfo.onoffStatus / 100;
			}
		}

		/// <summary>
		/// Sends every row whose status value is above 0, using the format of the current edit
		/// mode. In remark mode the device's reply, not this loop, commits each remark into its
		/// row's struct.
		/// </summary>
		private void btnSave_Scene_Modification_Click(object sender, EventArgs e) {
			byte cmd = 1;
			byte sceneNO = 0;
			DataGridViewRow dgvr;
			string remark;
			byte[] remarkByte;
			byte intensity1, intensity2, onoffStatus;
			string time;
			string[] minuteAndSecond;
			int runningTime;
			byte highByte;
			byte lowByte;

			switch (modify) {
				case "Scene Remark":
					this.Cursor = Cursors.WaitCursor;
					foreach (Object dgvr1 in dgvScene.Rows) {
						dgvr = (DataGridViewRow)dgvr1;
						// The scene number is read from the visible cell, which holds the byte
						// taken from the device reply.
						sceneNO = Byte.Parse(dgvr.Cells["colScene_NO"].Value.ToString());
						if (int.Parse(dgvr.Cells["colScene_StatusValue"].Value.ToString()) > 0) {
							remark = dgvr.Cells["colScene_Remark"].Value.ToString().Trim();
							Variable.udpPackage.subnetID = Variable.subnetID;
							Variable.udpPackage.deviceID = Variable.deviceID;
							Variable.udpPackage.operateCode = CONST.SET_SCENE_REMARK;
							// Payload of 22 bytes: command byte 1, the scene number, then 20 bytes
							// pre-filled with spaces (0x20). The remark is copied over the start
							// of those bytes, so shorter remarks end up space-padded. The column
							// limits input to 20 characters.
							Variable.udpPackage.addtional = new byte[22];
							Variable.udpPackage.addtional[0] = cmd;
							Variable.udpPackage.addtional[1] = sceneNO;
							for (int i = 2; i < 22; i++) {
								Variable.udpPackage.addtional[i] = 0X20;
							}
							remarkByte = Encoding.ASCII.GetBytes(remark.Trim());
							Array.Copy(remarkByte, 0, Variable.udpPackage.addtional, 2, remarkByte.Length);
							Variable.udpSocket.Send();
							Function.Delay(200);
						}
					}
					this.Cursor = Cursors.Default;
					btnModify_Scene_Remark.Enabled = true;
					btnModify_Scene_RunningTime.Enabled = true;
					btnModify_Scene_Remark.Visible = true;
					btnModify_Scene_RunningTime.Visible = true;
					btnSave_Scene_Modification.Visible = false;
					btnCancel_Scene_Modification.Visible = false;
					dgvScene.Columns["colScene_Remark"].ReadOnly = true;
					break;
				case "Scene Running Time":
					// Edit mode is cleared before the loop, so clicks on running-time cells no
					// longer open the picker while the saves go out.
					modify = String.Empty;
					this.Cursor = Cursors.WaitCursor;
					dgvr_Saved = null;
					foreach (Object dgvr1 in dgvScene.Rows) {
						dgvr = (DataGridViewRow)dgvr1;
						if (int.Parse(dgvr.Cells["colScene_StatusValue"].Value.ToString()) > 0) {
							// Clearing and then setting Selected re-selects each row being saved,
							// and dgvr_Saved records it, so the device's reply is applied to that
							// row.
							dgvr.Selected = false;
							dgvr.Selected = true;
							dgvr_Saved = dgvr;
							sceneInfo = (SceneInfo)dgvr.Tag;
							sceneNO = sceneInfo.sceneNO;
							// Intensities and relay state come from the struct rather than the
							// controls, so each row is resent with its own stored values.
							intensity1 = sceneInfo.intensity1;
							intensity2 = sceneInfo.intensity2;
							onoffStatus = sceneInfo.onoffStatus;
							// An empty cell is sent as zero seconds.
							time = dgvr.Cells["colScene_RunningTime"].Value == null ? "00:00" : dgvr.Cells["colScene_RunningTime"].Value.ToString();
							minuteAndSecond = time.Split(':');
							// "mm:ss" becomes total seconds; "05:30" gives 5×60+30 = 330. That is
							// then split into high byte 330/256 = 1 and low byte 330%256 = 74.
							runningTime = int.Parse(minuteAndSecond[0]) * 60 + int.Parse(minuteAndSecond[1]);
							highByte = (byte)(runningTime / 256);
							lowByte = (byte)(runningTime % 256);
							running_High_Saved = highByte;
							running_Low_Saved = lowByte;
							Variable.udpPackage.subnetID = Variable.subnetID;
							Variable.udpPackage.deviceID = Variable.deviceID;
							Variable.udpPackage.operateCode = CONST.SET_SCENE_INFO;
							// Payload of 7 bytes: command byte 1, scene number, running time high
							// and low, dimmer 1 intensity, dimmer 2 intensity, relay state.
							Variable.udpPackage.addtional = new byte[7];
							Variable.udpPackage.addtional[0] = cmd;
							Variable.udpPackage.addtional[1] = sceneNO;
							Variable.udpPackage.addtional[2] = highByte;
							Variable.udpPackage.addtional[3] = lowByte;
							Variable.udpPackage.addtional[4] = intensity1;
							Variable.udpPackage.addtional[5] = intensity2;
							Variable.udpPackage.addtional[6] = onoffStatus;
							Variable.udpSocket.Send();
							Function.Delay(300);
						}
					}
					this.Cursor = Cursors.Default;
					btnModify_Scene_Remark.Enabled = true;
					btnModify_Scene_RunningTime.Enabled = true;
					btnModify_Scene_Remark.Visible = true;
					btnModify_Scene_RunningTime.Visible = true;
					btnSave_Scene_Modification.Visible = false;
					btnCancel_Scene_Modification.Visible = false;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Enters running-time edit mode. The other Modify button is disabled, and Save and Cancel
		/// take this button's place, with Cancel 6 px to the right of Save.
		/// </summary>
		private void btnModify_Scene_RunningTime_Click(object sender, EventArgs e) {
			this.modify = "Scene Running Time";
			btnModify_Scene_Remark.Enabled = false;
			btnModify_Scene_RunningTime.Visible = false;
			btnSave_Scene_Modification.Visible = true;
			btnCancel_Scene_Modification.Visible = true;

			btnSave_Scene_Modification.Left = btnModify_Scene_RunningTime.Left;
			btnCancel_Scene_Modification.Left = btnSave_Scene_Modification.Left + btnSave_Scene_Modification.Width + 6;
		}

		/// <summary>
		/// Enters remark edit mode and makes only the remark column editable. Cancel and Save set
		/// the column back to read-only.
		/// </summary>
		private void btnModify_Scene_Remark_Click(object sender, EventArgs e) {
			this.modify = "Scene Remark";
			btnModify_Scene_RunningTime.Enabled = false;
			btnModify_Scene_Remark.Visible = false;
			btnSave_Scene_Modification.Visible = true;
			btnCancel_Scene_Modification.Visible = true;

			btnSave_Scene_Modification.Left = btnModify_Scene_Remark.Left;
			btnCancel_Scene_Modification.Left = btnSave_Scene_Modification.Left + btnSave_Scene_Modification.Width + 6;
			dgvScene.Columns["colScene_Remark"].ReadOnly = false;
		}

		/// <summary>
		/// The scroll bar's Maximum is 109, but with the default LargeChange of 10 the user can
		/// only reach 109−10+1 = 100. That matches the spin box's default maximum of 100.
		/// </summary>
		private void hsbScene_Dimmer_Intensity_1_ValueChanged(object sender, EventArgs e) {
			nudScene_Dimmer_Intensity_1.Value = hsbScene_Dimmer_Intensity_1.Value;
		}

		/// <summary>
		/// While isRead is set, the reply handler fills this box and the scroll bar is not synced.
		/// The current row's struct is also left untouched.
		/// </summary>
		private void nudScene_Dimmer_Intensity_1_ValueChanged(object sender, EventArgs e) {
			if (!isRead) {
				hsbScene_Dimmer_Intensity_1.Value = (int)nudScene_Dimmer_Intensity_1.Value;
				if (dgvScene.CurrentRow != null) {
					sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
					sceneInfo.intensity1 = (byte)nudScene_Dimmer_Intensity_1.Value;
					dgvScene.CurrentRow.Tag = sceneInfo;
				}
			}
		}

		private void hsbScene_Dimmer_Intensity_2_ValueChanged(object sender, EventArgs e) {
			nudScene_Dimmer_Intensity_2.Value = hsbScene_Dimmer_Intensity_2.Value;
		}

		private void nudScene_Dimmer_Intensity_2_ValueChanged(object sender, EventArgs e) {
			if (!isRead) {
				hsbScene_Dimmer_Intensity_2.Value = (int)nudScene_Dimmer_Intensity_2.Value;
				if (dgvScene.CurrentRow != null) {
					sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
					sceneInfo.intensity2 = (byte)nudScene_Dimmer_Intensity_2.Value;
					dgvScene.CurrentRow.Tag = sceneInfo;
				}
			}
		}

		/// <summary>
		/// Saves the current scene using the on-screen intensities and relay choice, plus the
		/// running time from the cell. An empty cell counts as 00:00. Setting dgvr_Saved and the
		/// saved bytes lets the reply update this row. Unlike the batch save, there is no pause
		/// after sending.
		/// </summary>
		private void btnSave_Scene_Intensity_ONOFFStatus_Click(object sender, EventArgs e) {
			if (dgvScene.CurrentRow != null) {
				dgvr_Saved = dgvScene.CurrentRow;
				byte cmd = 1;
				byte sceneNO = Byte.Parse(dgvScene.CurrentRow.Cells["colScene_NO"].Value.ToString());
				byte intensity1 = (byte)nudScene_Dimmer_Intensity_1.Value;
				byte intensity2 = (byte)nudScene_Dimmer_Intensity_2.Value;
				// Relay index 0 or 1 becomes 0 or 100, the same encoding the struct uses.
				byte onoffStatus = (byte)(cboScene_Relay_ONOFFStatus.SelectedIndex * 100);
				string time = string.IsNullOrEmpty(Convert.ToString(dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value)) ? "00:00" : dgvScene.CurrentRow.Cells["colScene_RunningTime"].Value.ToString();
				string[] minuteAndSecond = time.Split(':');
				int runningTime = int.Parse(minuteAndSecond[0]) * 60 + int.Parse(minuteAndSecond[1]);
				byte highByte = (byte)(runningTime / 256);
				byte lowByte = (byte)(runningTime % 256);
				running_High_Saved = highByte;
				running_Low_Saved = lowByte;
				this.Cursor = Cursors.WaitCursor;
				Variable.udpPackage.subnetID = Variable.subnetID;
				Variable.udpPackage.deviceID = Variable.deviceID;
				Variable.udpPackage.operateCode = CONST.SET_SCENE_INFO;
				Variable.udpPackage.addtional = new byte[7];
				Variable.udpPackage.addtional[0] = cmd;
				Variable.udpPackage.addtional[1] = sceneNO;
				Variable.udpPackage.addtional[2] = highByte;
				Variable.udpPackage.addtional[3] = lowByte;
				Variable.udpPackage.addtional[4] = intensity1;
				Variable.udpPackage.addtional[5] = intensity2;
				Variable.udpPackage.addtional[6] = onoffStatus;
				Variable.udpSocket.Send();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Mode "Specify Scene NO." (index 1) needs a scene number that parses as a byte, or the
		/// save stops with a message. The resume mode is sent first: 0xFF for resuming the scene
		/// active before power off, 1 for a specified scene. In mode 1 the scene number follows in
		/// a second request.
		/// </summary>
		private void btnSave_Scene_Resume_Click(object sender, EventArgs e) {
			byte resumeSceneNO = 0;
			if (cboScene_Resume.SelectedIndex == 1 && !Byte.TryParse(txtSceneNO.Text.Trim(), out resumeSceneNO)) {
				MessageBox.Show("The \"Scene NO.\" must be 0 to 255!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.operateCode = CONST.SET_SCENE_RESUME;
			Variable.udpPackage.addtional = new byte[1];
			if (cboScene_Resume.SelectedIndex == 0) {
				Variable.udpPackage.addtional[0] = 0XFF;
			}
			else {
				Variable.udpPackage.addtional[0] = 1;
			}
			Variable.udpSocket.Send();
			Function.Delay(200);

			// The resume reply only shows its success box in mode 0. In mode 1 the SET_SCENE_NO
			// reply shows it instead, so the user sees one box per save.
			if (cboScene_Resume.SelectedIndex == 1) {
				Variable.udpPackage.operateCode = CONST.SET_SCENE_NO;
				Variable.udpPackage.addtional = new byte[1];
				// The text was checked above to be a number from 0 to 255.
				Variable.udpPackage.addtional[0] = resumeSceneNO;
				Variable.udpSocket.Send();
				Function.Delay(200);
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Mode 0 needs no scene number, so the box shows "N/A" and is locked. Mode 1 asks the
		/// device for the stored number, and the READ_SCENE_NO reply fills the box.
		/// </summary>
		private void cboScene_Resume_SelectedIndexChanged(object sender, EventArgs e) {
			if (cboScene_Resume.SelectedIndex == 0) {
				txtSceneNO.Text = "N/A";
				txtSceneNO.ReadOnly = true;
				txtSceneNO.BackColor = Color.FromKnownColor(KnownColor.Info);
			}
			else {
				ReadScene_ResumeValue();
				txtSceneNO.ReadOnly = false;
				txtSceneNO.BackColor = Color.FromKnownColor(KnownColor.Window);
			}
		}

		private void btnRead_Scene_Click(object sender, EventArgs e) {
			ReadScene();
		}

		/// <summary>
		/// Scene 0 cannot have its intensities or relay state edited, so those controls and their
		/// Save buttons are disabled for it. The selected row's struct then drives the controls.
		/// Setting the spin boxes here raises their ValueChanged handlers, which write the same
		/// values back into the struct.
		/// </summary>
		private void dgvScene_SelectionChanged(object sender, EventArgs e) {
			if (!isRead) {
				byte sceneNO = Byte.Parse(dgvScene.CurrentRow.Cells["colScene_NO"].Value.ToString());
				if (sceneNO == 0) {
					nudScene_Dimmer_Intensity_1.Enabled = false;
					hsbScene_Dimmer_Intensity_1.Enabled = false;
					nudScene_Dimmer_Intensity_2.Enabled = false;
					hsbScene_Dimmer_Intensity_2.Enabled = false;
					btnSave_Scene_Dimmer_Intensity_1.Enabled = false;
					btnSave_Scene_Dimmer_Intensity_2.Enabled = false;
					cboScene_Relay_ONOFFStatus.Enabled = false;
					btnSave_Scene_Relay_ONOFFStatus.Enabled = false;
				}
				else {
					nudScene_Dimmer_Intensity_1.Enabled = true;
					hsbScene_Dimmer_Intensity_1.Enabled = true;
					nudScene_Dimmer_Intensity_2.Enabled = true;
					hsbScene_Dimmer_Intensity_2.Enabled = true;
					btnSave_Scene_Dimmer_Intensity_1.Enabled = true;
					btnSave_Scene_Dimmer_Intensity_2.Enabled = true;
					cboScene_Relay_ONOFFStatus.Enabled = true;
					btnSave_Scene_Relay_ONOFFStatus.Enabled = true;
				}

				if (dgvScene.CurrentRow != null) {
					sceneInfo = (SceneInfo)dgvScene.CurrentRow.Tag;
					nudScene_Dimmer_Intensity_1.Value = sceneInfo.intensity1;
					nudScene_Dimmer_Intensity_2.Value = sceneInfo.intensity2;
					// The combo items are only added in the Load handler, so the index is set only
					// once they exist. Any nonzero stored relay state counts as ON.
					if (cboScene_Relay_ONOFFStatus.Items.Count > 0) {
						cboScene_Relay_ONOFFStatus.SelectedIndex = (sceneInfo.onoffStatus == 0 ? 0 : 1);
					}
				}
			}
		}

		/// <summary>
		/// Sets the device type on the socket before the base form initialises. The item order
		/// matters: OFF/ON at indexes 0/1 matches the index × 100 relay encoding, and the resume
		/// items at 0/1 match the 0xFF/1 codes sent on save.
		/// </summary>
		private void frmTrailClick_2D1R_Load(object sender, EventArgs e) {
			Variable.udpSocket.deviceType = (ushort)DEVICE_TYPE.TYPE_2D1R;

			base.BaseInit();
			base.InitDeviceList();

			cboScene_Resume.Items.Add("Resume the same scene as before power off");
			cboScene_Resume.Items.Add("Specify Scene NO.");

			cboScene_Relay_ONOFFStatus.Items.Add("OFF");
			cboScene_Relay_ONOFFStatus.Items.Add("ON");
		}

		/// <summary>
		/// Dispatches device replies by operate code, each equal to its request code plus one. The
		/// base class handles the reply first. For most replies addtional[0] is a status or
		/// selector byte, and 0xF8 is treated as success.
		/// </summary>
		protected override void _OnDataArrival(byte subnetID, byte deviceID, ushort deviceType, ushort operateCode, int lenOfAddtional, byte[] addtional) {
			base._OnDataArrival(subnetID, deviceID, deviceType, operateCode, lenOfAddtional, addtional);
			string remark = String.Empty;
			string time = String.Empty;
			int i;
			DataGridViewRow dgvr;

			switch (operateCode) {
				// Selector byte 0 means lower limits, anything else higher limits. Bytes 1 and 2
				// are for dimmers 1 and 2. A value of 255 is shown as the default: 0 for a lower
				// limit, 100 for a higher limit.
				case CONST.READ_DIMMER_LOWER_LIMIT + 1:
					if (addtional[0] == 0) {
						nudLowerLimit_1.Value = addtional[1] == 255 ? 0 : addtional[1];
						nudLowerLimit_2.Value = addtional[2] == 255 ? 0 : addtional[2];
					}
					else {
						nudHigherLimit_1.Value = addtional[1] == 255 ? 100 : addtional[1];
						nudHigherLimit_2.Value = addtional[2] == 255 ? 100 : addtional[2];
					}
					break;
				// Byte 0 selects the channel: 1 and 2 are the dimmers, 3 is the relay. The
				// remaining bytes are ASCII with 0xFF bytes skipped. Each remark is shown on both
				// the Channel tab and the read-only fields on the Scene tab.
				case CONST.READ_DIMMER_AND_RELAY_REMARK + 1:
					for (i = 1; i < lenOfAddtional; i++) {
						if (addtional[i] != 0XFF) {
							remark += Encoding.ASCII.GetString(addtional, i, 1);
						}
					}
					remark = remark.Trim();
					switch (addtional[0]) {
						case 1:
							txtRemark_Dimmer_1.Text = remark;
							txtScene_Dimmer_Remark_1.Text = remark;
							break;
						case 2:
							txtRemark_Dimmer_2.Text = remark;
							txtScene_Dimmer_Remark_2.Text = remark;
							break;
						case 3:
							txtRemark_Relay.Text = remark;
							txtScene_Relay_Remark.Text = remark;
							break;
						default:
							break;
					}
					break;
				// The limit save sends the lower limits (selector 0) and then the higher limits
				// (selector 1). Only the reply whose first byte is 1 shows a message, so one save
				// produces one box.
				case CONST.SET_DIMMER_LOWER_LIMIT + 1:
					if (addtional[0] == 1) {
						MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					break;
				case CONST.SET_DIMMER_AND_RELAY_REMARK + 1:
					MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					break;
				case CONST.SET_SWITCHING_ON_DELAY + 1:
					if (addtional[0] == 0XF8) {
						MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					break;
				case CONST.READ_SWITCHING_ON_DELAY + 1:
					// The device stores the delay in tenths of a second; a raw 25 becomes 2.5 s.
					// The save multiplies by 10 again, and the control's maximum of 25.0 s gives
					// 250, which fits in a byte.
					nudSwitchingOn.Value = (decimal)(addtional[0] / 10.0);
					break;
				case CONST.SET_PROTECTION_DELAY + 1:
					if (addtional[0] == 0XF8) {
						MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					break;
				case CONST.READ_PROTECTION_DELAY + 1:
					// The protection delay is whole minutes; the spin box allows 0 to 60.
					nudProtection.Value = addtional[0];
					break;
				// 0xFF selects "resume the same scene". Any other value selects the
				// specified-number mode, and the combo change that follows requests that scene
				// number.
				case CONST.READ_SCENE_RESUME + 1:
					if (addtional[0] == 0XFF) {
						if (cboScene_Resume.Items.Count > 0) {
							cboScene_Resume.SelectedIndex = 0;
						}
					}
					else {
						if (cboScene_Resume.Items.Count > 0) {
							cboScene_Resume.SelectedIndex = 1;
						}
					}
					break;
				case CONST.READ_SCENE_NO + 1:
					txtSceneNO.Text = addtional[0].ToString();
					break;
				case CONST.SET_SCENE_RESUME + 1:
					if (addtional[0] == 0XF8 && cboScene_Resume.SelectedIndex == 0) {
						MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					break;
				case CONST.SET_SCENE_NO + 1:
					if (addtional[0] == 0XF8) {
						MessageBox.Show("Saved data successfully!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					break;
				// Byte 1 is the scene number and bytes 2 onward the remark. Each reply adds a row
				// with an empty running time, normal status and a zeroed struct. ReadScene asks
				// for a scene's remark before its running time, so the row exists when the
				// running-time reply looks for it.
				case CONST.READ_SCENE_REMARK + 1:
					for (i = 2; i < lenOfAddtional; i++) {
						if (addtional[i] != 0XFF) {
							remark += Encoding.ASCII.GetString(addtional, i, 1);
						}
					}
					remark = remark.Trim();
					dgvScene.Rows.Add(1);
					dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_NO"].Value = addtional[1];
					dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Remark"].Value = remark;
					dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_RunningTime"].Value = "";
					dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_Status"].Value = picNormal.Image;
					dgvScene.Rows[dgvScene.Rows.Count - 1].Cells["colScene_StatusValue"].Value = 0;
					sceneInfo.sceneNO = addtional[1];
					sceneInfo.remark = remark;
					sceneInfo.runningTime_High = 0;
					sceneInfo.runningTime_Low = 0;
					sceneInfo.intensity1 = 0;
					sceneInfo.intensity2 = 0;
					sceneInfo.onoffStatus = 0;
					dgvScene.Rows[dgvScene.Rows.Count - 1].Tag = sceneInfo;
					dgvScene.Rows[dgvScene.Rows.Count - 1].Selected = true;
					break;
				// Finds the row by scene number. Bytes 2 and 3 are the running time in seconds;
				// for example 0x01,0x2C gives 300 s, shown as "05:00". Bytes 4 and 5 are the
				// intensities and byte 6 the relay state. Any nonzero relay value is stored as 100
				// so it matches the index × 100 encoding.
				case CONST.READ_SCENE_RUNNINGTIME + 1:
					foreach (Object dgvr1 in dgvScene.Rows) {
						dgvr = (DataGridViewRow)dgvr1;
						if (Byte.Parse(dgvr.Cells["colScene_NO"].Value.ToString()) == addtional[1]) {
							dgvr.Cells["colScene_RunningTime"].Value = ((addtional[2] * 256 + addtional[3]) / 60).ToString("00") + ":" + ((addtional[2] * 256 + addtional[3]) % 60).ToString("00");
							nudScene_Dimmer_Intensity_1.Value = addtional[4];
							nudScene_Dimmer_Intensity_2.Value = addtional[5];
							if (cboScene_Relay_ONOFFStatus.Items.Count > 0) {
								cboScene_Relay_ONOFFStatus.SelectedIndex = (addtional[6] == 0 ? 0 : 1);
							}

							sceneInfo = (SceneInfo)dgvr.Tag;
							sceneInfo.runningTime_High = addtional[2];
							sceneInfo.runningTime_Low = addtional[3];
							sceneInfo.intensity1 = addtional[4];
							sceneInfo.intensity2 = addtional[5];
							sceneInfo.onoffStatus = (byte)(addtional[6] == 0 ? 0 : 100);
							dgvr.Tag = sceneInfo;
							break;
						}
					}
					break;
				// On success (0xF8) the running-time bytes sent earlier are committed and the row
				// turns normal. Any other result marks it as error with status value 2, which
				// keeps it in the next batch save.
				case CONST.SET_SCENE_INFO + 1:
					if (dgvr_Saved != null) {
						if (addtional[0] == 0XF8) {
							sceneInfo = (SceneInfo)dgvr_Saved.Tag;
							sceneInfo.runningTime_High = running_High_Saved;
							sceneInfo.runningTime_Low = running_Low_Saved;
							dgvr_Saved.Tag = sceneInfo;
							dgvr_Saved.Cells["colScene_Status"].Value = this.picNormal.Image;
							dgvr_Saved.Cells["colScene_StatusValue"].Value = 0;
						}
						else {
							dgvr_Saved.Cells["colScene_Status"].Value = this.picError.Image;
							dgvr_Saved.Cells["colScene_StatusValue"].Value = 2;
						}
					}
					break;
				// Four bytes, one per dry contact; only a value of 1 checks the box.
				case CONST.READ_ENABLE_DRYCONTACT + 1:
					this.chkEnableDryContact1.Checked = (addtional[0] == 1);
					this.chkEnableDryContact2.Checked = (addtional[1] == 1);
					this.chkEnableDryContact3.Checked = (addtional[2] == 1);
					this.chkEnableDryContact4.Checked = (addtional[3] == 1);
					break;
				case CONST.SET_ENABLE_DRYCONTACT + 1:
					if (addtional[0] == 0XF8) {
						MessageBox.Show("Data successfully saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else {
						MessageBox.Show("Save data failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					break;
				// After the 0xF8 status byte, each type byte adds rows to the grid in order, and
				// bytes equal to 0xF8 are skipped. This loop uses the array length rather than
				// lenOfAddtional.
				case CONST.READ_DRYCONTACT_TYPE + 1:
					if (addtional[0] == 0XF8) {
						for (i = 1; i < addtional.Length; i++) {
							if (addtional[i] != 0XF8) {
								GetDryContactType(addtional[i]);
							}
						}
					}
					else {
						MessageBox.Show("Read Type failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					break;
				// Byte i holds the mode of contact i. Both rows of a type-0 contact receive the
				// raw value but show "N/A". For other types, 0 means On/Off and any other value
				// means Dimming.
				case CONST.READ_DRYCONTACT_MODE + 1:
					if (addtional[0] == 0XF8) {
						for (i = 1; i < lenOfAddtional; i++) {
							foreach (Object dgvr1 in dgvDryContactInformation.Rows) {
								dgvr = (DataGridViewRow)dgvr1;
								if (int.Parse(dgvr.Cells["colNO"].Value.ToString()) == i) {
									dgvr.Cells["colMode_Value"].Value = addtional[i];
									if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0) {
										dgvr.Cells["colMode"].Value = "N/A";
									}
									else {
										if (addtional[i] == 0) {
											dgvr.Cells["colMode"].Value = "On/Off Mode";
										}
										else {
											dgvr.Cells["colMode"].Value = "Dimming Mode";
										}
									}
								}
							}
						}
					}
					else {
						MessageBox.Show("Read Mode failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					break;
				// Byte 1 is the zero-based contact number, byte 2 the status (0 OFF, 1 ON) and
				// bytes 3 onward the remark. Rows whose status is "N/A" compare as 1, so a reply
				// with status 1 matches the single row of a non-type-0 contact.
				case CONST.READ_DRYCONTACT_REMARK + 1:
					if (addtional[0] == 0XF8) {
						for (i = 3; i < lenOfAddtional; i++) {
							if (addtional[i] != 0XFF) {
								remark += Encoding.ASCII.GetString(addtional, i, 1);
							}
						}
						remark = remark.Trim();
						foreach (Object dgvr1 in dgvDryContactInformation.Rows) {
							dgvr = (DataGridViewRow)dgvr1;
							if (byte.Parse(dgvr.Cells["colNO"].Value.ToString()) == addtional[1] + 1) {
								if ((dgvr.Cells["colStatus"].Value.ToString() == "OFF" ? 0 : 1) == addtional[2]) {
									dgvr.Cells["colRemark"].Value = remark;
									break;
								}
							}
						}
					}
					else {
						MessageBox.Show("Read Remark failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					break;
				case CONST.READ_DRYCONTACT_DELAY + 1:
					if (addtional[0] == 0XF8) {
						// Bytes 3 and 4 are seconds, shown as unpadded m:s; 75 s gives "1:15".
						time = ((addtional[3] * 256 + addtional[4]) / 60).ToString() + ":" + ((addtional[3] * 256 + addtional[4]) % 60).ToString();
						foreach (Object dgvr1 in dgvDryContactInformation.Rows) {
							dgvr = (DataGridViewRow)dgvr1;
							// Only type-0 rows with a matching number and status take the delay.
							// Every other row is reset to "N/A" on each reply.
							if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0) {
								if (int.Parse(dgvr.Cells["colNO"].Value.ToString()) == addtional[1] + 1 && (dgvr.Cells["colStatus"].Value.ToString() == "ON" ? 1 : 0) == addtional[2]) {
									dgvr.Cells["colDelay"].Value = time;
								}
							}
							else {
								dgvr.Cells["colDelay"].Value = "N/A";
							}
						}
					}
					else {
						MessageBox.Show("Read Delay failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					break;
				// Each reply adds one command row. Byte 3 is the zero-based command number, byte 4
				// the type (0xFF shown as 3), bytes 5 and 6 the subnet and device IDs (0xFF shown
				// as 0), and bytes 7–10 the parameters. Hidden ID columns keep the raw bytes next
				// to their descriptions.
				case CONST.READ_COMMANDS_OF_CURRENT_DRYCONTACT + 1:
					if (addtional[0] == 0XF8) {
						string type = String.Empty;
						string parameter1 = String.Empty;
						string parameter2 = String.Empty;
						string parameter3 = String.Empty;
						GetAddtionalDescription(addtional[4], addtional[7], addtional[8], addtional[9], addtional[10], out type, out parameter1, out parameter2, out parameter3);
						dgvCommandsOfCurrentDryContact.Rows.Add(1);
						dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_NO"].Value = (addtional[3] + 1).ToString();
						dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_SubnetID"].Value = (addtional[5] == 0XFF ? 0 : addtional[5]).ToString();
						dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_DeviceID"].Value = (addtional[6] == 0XFF ? 0 : addtional[6]).ToString();
						dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_TypeID"].Value = (addtional[4] == 0XFF ? 3 : addtional[4]).ToString();
						dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Type"].Value = type;
						dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter1ID"].Value = addtional[7].ToString();
						dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter1"].Value = parameter1;
						dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter2ID"].Value = addtional[8].ToString();
						dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter2"].Value = parameter2;
						dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3ID_High"].Value = addtional[9].ToString();
						dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3ID_Low"].Value = addtional[10].ToString();
						dgvCommandsOfCurrentDryContact.Rows[dgvCommandsOfCurrentDryContact.Rows.Count - 1].Cells["colCommand_Parameter3"].Value = parameter3;
					}
					else {
						MessageBox.Show("Read commands of current Dry Contact failed!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					break;
				// The reply's scene number selects the row. Its edited remark cell is committed
				// into the struct and the row turns normal. The reply's status byte is not checked
				// here.
				case CONST.SET_SCENE_REMARK + 1:
					foreach (Object dgvr1 in dgvScene.Rows) {
						dgvr = (DataGridViewRow)dgvr1;
						if (Byte.Parse(dgvr.Cells["colScene_NO"].Value.ToString()) == addtional[1]) {
							sceneInfo = (SceneInfo)dgvr.Tag;
							sceneInfo.remark = dgvr.Cells["colScene_Remark"].Value.ToString();
							dgvr.Cells["colScene_Status"].Value = picNormal.Image;
							dgvr.Cells["colScene_StatusValue"].Value = 0;
							dgvr.Tag = sceneInfo;
							break;
						}
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Resizes the form for the chosen tab, then reads that tab's data from the device, but
		/// only once a subnet and device ID are set. Scene and dry-contact data are fetched only
		/// while their grids are empty. Dry-contact enable flags are re-read on every visit.
		/// </summary>
		protected override void tbcDevice_SelectedIndexChanged(object sender, EventArgs e) {
			switch (tbcDevice.SelectedTab.Name) {
				case "tpChannel":
					ChangeFormSize(new Size(597, 470));
					break;
				case "tpScene":
					ChangeFormSize(new Size(1009, 442));
					break;
				case "tpDryContact":
					ChangeFormSize(new Size(1162, 485));
					break;
				default:
					break;
			}
			base.tbcDevice_SelectedIndexChanged(sender, e);

			if (Variable.subnetID != 0 && Variable.deviceID != 0) {
				switch (tbcDevice.SelectedTab.Name) {
					case "tpChannel":
						ReadAll_Channel();
						break;
					case "tpScene":
						if (dgvScene.Rows.Count == 0) {
							ReadAll_Scene();
						}
						break;
					case "tpDryContact":
						ReadDryContactStatus();
						if (dgvDryContactInformation.Rows.Count == 0) {
							ReadAll();
						}
						break;
					default:
						break;
				}
			}
		}
		#endregion

		#region Channel
		#region Read
		/// <summary>
		/// Selector byte 0 asks for the lower limits of both dimmers. ReadHigherLimit sends the
		/// same operate code with selector 1.
		/// </summary>
		private void ReadLowerLimit() {
			this.Cursor = Cursors.WaitCursor;
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.operateCode = CONST.READ_DIMMER_LOWER_LIMIT;
			Variable.udpPackage.addtional = new byte[1];
			Variable.udpPackage.addtional[0] = 0;
			Variable.udpSocket.Send();
			Function.Delay(200);
			this.Cursor = Cursors.Default;
		}

		private void ReadHigherLimit() {
			this.Cursor = Cursors.WaitCursor;
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.operateCode = CONST.READ_DIMMER_LOWER_LIMIT;
			Variable.udpPackage.addtional = new byte[1];
			Variable.udpPackage.addtional[0] = 1;
			Variable.udpSocket.Send();
			Function.Delay(200);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// One package is sent twice: the channel byte changes from 1 to 2 between sends, and the
		/// pause lets the first reply come in.
		/// </summary>
		private void ReadRemark_Dimmer() {
			this.Cursor = Cursors.WaitCursor;
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.operateCode = CONST.READ_DIMMER_AND_RELAY_REMARK;
			Variable.udpPackage.addtional = new byte[1];
			Variable.udpPackage.addtional[0] = 1;
			Variable.udpSocket.Send();
			Function.Delay(200);
			Variable.udpPackage.addtional[0] = 2;
			Variable.udpSocket.Send();
			Function.Delay(200);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// This request carries no payload, so addtional is set to null to drop the previous
		/// request's bytes.
		/// </summary>
		private void ReadSwitchingOn() {
			this.Cursor = Cursors.WaitCursor;
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.operateCode = CONST.READ_SWITCHING_ON_DELAY;
			Variable.udpPackage.addtional = null;
			Variable.udpSocket.Send();
			Function.Delay(200);
			this.Cursor = Cursors.Default;
		}

		private void ReadProtection() {
			this.Cursor = Cursors.WaitCursor;
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.operateCode = CONST.READ_PROTECTION_DELAY;
			Variable.udpPackage.addtional = null;
			Variable.udpSocket.Send();
			Function.Delay(200);
			this.Cursor = Cursors.Default;
		}

		private void ReadRemark_Relay() {
			this.Cursor = Cursors.WaitCursor;
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.operateCode = CONST.READ_DIMMER_AND_RELAY_REMARK;
			Variable.udpPackage.addtional = new byte[1];
			Variable.udpPackage.addtional[0] = 3;
			Variable.udpSocket.Send();
			Function.Delay(200);
			this.Cursor = Cursors.Default;
		}

		private void ReadAll_Dimmer() {
			ReadLowerLimit();
			ReadHigherLimit();
			ReadRemark_Dimmer();
		}

		private void ReadAll_Relay() {
			ReadSwitchingOn();
			ReadProtection();
			ReadRemark_Relay();
		}

		/// <summary>
		/// Runs the same six reads as ReadAll_Dimmer followed by ReadAll_Relay.
		/// </summary>
		private void ReadAll_Channel() {
			ReadLowerLimit();
			ReadHigherLimit();
			ReadRemark_Dimmer();
			ReadSwitchingOn();
			ReadProtection();
			ReadRemark_Relay();
		}
		#endregion

		private void tsmRefresh_Dimmer_LowerLimit_Click(object sender, EventArgs e) {
			ReadLowerLimit();
		}

		private void tsmRefresh_Dimmer_HigherLimit_Click(object sender, EventArgs e) {
			ReadHigherLimit();
		}

		private void tsmRefresh_Dimmer_Remark_Click(object sender, EventArgs e) {
			ReadRemark_Dimmer();
		}

		private void tsmRefresh_Dimmer_Click(object sender, EventArgs e) {
			ReadAll_Dimmer();
		}

		private void tsmRefresh_Relay_SwitchingOn_Click(object sender, EventArgs e) {
			ReadSwitchingOn();
		}

		private void tsmRefresh_Relay_Protection_Click(object sender, EventArgs e) {
			ReadProtection();
		}

		private void tsmRefresh_Relay_Remark_Click(object sender, EventArgs e) {
			ReadRemark_Relay();
		}

		private void tsmRefresh_Relay_Click(object sender, EventArgs e) {
			ReadAll_Relay();
		}

		private void tsmRefresh_All_Click(object sender, EventArgs e) {
			ReadAll_Channel();
		}

		/// <summary>
		/// Two packets go out, each with a selector byte and one value per dimmer. Selector 0
		/// carries the lower limits and selector 1 the higher limits.
		/// </summary>
		private void btnSave_LowerLimit_HigherLimit_Click(object sender, EventArgs e) {
			this.Cursor = Cursors.WaitCursor;
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.operateCode = CONST.SET_DIMMER_LOWER_LIMIT;
			Variable.udpPackage.addtional = new byte[3];
			Variable.udpPackage.addtional[0] = 0;
			Variable.udpPackage.addtional[1] = (byte)(this.nudLowerLimit_1.Value);
			Variable.udpPackage.addtional[2] = (byte)(this.nudLowerLimit_2.Value);
			Variable.udpSocket.Send();
			Function.Delay(200);
			Variable.udpPackage.addtional[0] = 1;
			Variable.udpPackage.addtional[1] = (byte)(this.nudHigherLimit_1.Value);
			Variable.udpPackage.addtional[2] = (byte)(this.nudHigherLimit_2.Value);
			Variable.udpSocket.Send();
			Function.Delay(200);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Payload of 21 bytes: channel 1, then 20 bytes pre-filled with spaces (0x20) with the
		/// ASCII remark copied over the start. The text box's MaxLength of 20 matches that space.
		/// The dimmer 2 and relay handlers differ only in the channel byte and the text box.
		/// </summary>
		private void btnSave_Remark_Dimmer_1_Click(object sender, EventArgs e) {
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.addtional = new byte[21];
			Variable.udpPackage.operateCode = CONST.SET_DIMMER_AND_RELAY_REMARK;
			Variable.udpPackage.addtional[0] = 1;
			for (int i = 1; i < 21; i++) {
				Variable.udpPackage.addtional[i] = 0X20;
			}
			byte[] remarkByte = System.Text.Encoding.ASCII.GetBytes(txtRemark_Dimmer_1.Text.Trim());
			Array.Copy(remarkByte, 0, Variable.udpPackage.addtional, 1, remarkByte.Length);
			Variable.udpSocket.Send();
		}

		private void btnSave_Remark_Dimmer_2_Click(object sender, EventArgs e) {
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.addtional = new byte[21];
			Variable.udpPackage.operateCode = CONST.SET_DIMMER_AND_RELAY_REMARK;
			Variable.udpPackage.addtional[0] = 2;
			for (int i = 1; i < 21; i++) {
				Variable.udpPackage.addtional[i] = 0X20;
			}
			byte[] remarkByte = System.Text.Encoding.ASCII.GetBytes(txtRemark_Dimmer_2.Text.Trim());
			Array.Copy(remarkByte, 0, Variable.udpPackage.addtional, 1, remarkByte.Length);
			Variable.udpSocket.Send();
		}

		private void btnSave_SwitchingOn_Click(object sender, EventArgs e) {
			this.Cursor = Cursors.WaitCursor;
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.operateCode = CONST.SET_SWITCHING_ON_DELAY;
			Variable.udpPackage.addtional = new byte[1];
			// Seconds become tenths; 2.5 is sent as 25.
			Variable.udpPackage.addtional[0] = (byte)(nudSwitchingOn.Value * 10);
			Variable.udpSocket.Send();
			Function.Delay(200);
			this.Cursor = Cursors.Default;
		}

		private void btnSave_Protection_Click(object sender, EventArgs e) {
			this.Cursor = Cursors.WaitCursor;
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.operateCode = CONST.SET_PROTECTION_DELAY;
			Variable.udpPackage.addtional = new byte[1];
			Variable.udpPackage.addtional[0] = (byte)(nudProtection.Value);
			Variable.udpSocket.Send();
			Function.Delay(200);
			this.Cursor = Cursors.Default;
		}

		private void btnSave_Remark_Relay_Click(object sender, EventArgs e) {
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.addtional = new byte[21];
			Variable.udpPackage.operateCode = CONST.SET_DIMMER_AND_RELAY_REMARK;
			Variable.udpPackage.addtional[0] = 3;
			for (int i = 1; i < 21; i++) {
				Variable.udpPackage.addtional[i] = 0X20;
			}
			byte[] remarkByte = System.Text.Encoding.ASCII.GetBytes(txtRemark_Relay.Text.Trim());
			Array.Copy(remarkByte, 0, Variable.udpPackage.addtional, 1, remarkByte.Length);
			Variable.udpSocket.Send();
		}
		#endregion

		#region Scene
		/// <summary>
		/// Reads the resume setting, then the scene rows, then the channel remarks shown read-only
		/// on the Scene tab.
		/// </summary>
		private void ReadAll_Scene() {
			ReadScene_Resume();
			ReadScene();
			ReadRemark_Dimmer();
			ReadRemark_Relay();
		}

		/// <summary>
		/// isRead stays set while rows are rebuilt, so value and selection handlers do not treat
		/// loaded data as edits. The range is inclusive, with at most 12, so the byte counter
		/// cannot wrap; From above To reads nothing. Toggling row 0's Selected afterwards raises
		/// SelectionChanged with isRead cleared, which loads the first scene into the controls.
		/// </summary>
		private void ReadScene() {
			isRead = true;
			dgvScene.Rows.Clear();
			for (byte sceneNO = (byte)nudSceneNO_From.Value; sceneNO <= (byte)nudSceneNO_To.Value; sceneNO++) {
				ReadScene_Remark(sceneNO);
				ReadScene_RunningTime(sceneNO);
			}
			isRead = false;

			if (dgvScene.Rows.Count > 0) {
				dgvScene.Rows[0].Selected = false;
				dgvScene.Rows[0].Selected = true;
			}
		}

		/// <summary>
		/// Payload: command byte 1 and the scene number. ReadScene_RunningTime uses the same
		/// layout.
		/// </summary>
		private void ReadScene_Remark(byte sceneNO) {
			this.Cursor = Cursors.WaitCursor;
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.operateCode = CONST.READ_SCENE_REMARK;
			Variable.udpPackage.addtional = new byte[2];
			Variable.udpPackage.addtional[0] = 1;
			Variable.udpPackage.addtional[1] = sceneNO;
			Variable.udpSocket.Send();
			Function.Delay(300);
			this.Cursor = Cursors.Default;
		}

		private void ReadScene_RunningTime(byte sceneNO) {
			this.Cursor = Cursors.WaitCursor;
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.operateCode = CONST.READ_SCENE_RUNNINGTIME;
			Variable.udpPackage.addtional = new byte[2];
			Variable.udpPackage.addtional[0] = 1;
			Variable.udpPackage.addtional[1] = sceneNO;
			Variable.udpSocket.Send();
			Function.Delay(300);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// No payload; the reply sets the resume mode combo.
		/// </summary>
		private void ReadScene_Resume() {
			this.Cursor = Cursors.WaitCursor;
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.operateCode = CONST.READ_SCENE_RESUME;
			Variable.udpPackage.addtional = null;
			Variable.udpSocket.Send();
			Function.Delay(200);
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// No payload; the reply fills the scene number box.
		/// </summary>
		private void ReadScene_ResumeValue() {
			this.Cursor = Cursors.WaitCursor;
			Variable.udpPackage.subnetID = Variable.subnetID;
			Variable.udpPackage.deviceID = Variable.deviceID;
			Variable.udpPackage.operateCode = CONST.READ_SCENE_NO;
			Variable.udpPackage.addtional = null;
			Variable.udpSocket.Send();
			Function.Delay(200);
			this.Cursor = Cursors.Default;
		}
		#endregion

		#region DryContact
		#region Read

		/// <summary>
		/// Maps a type byte to its text and appends grid rows numbered by row. Type 0 gets two rows
		/// with the same number, one "ON" and one "OFF", each with delay "0:0". Other types get one
		/// row with status and delay "N/A". For example, types 0 and 3 give rows 1-ON, 1-OFF and 2.
		/// Unlisted types get empty text.
		/// </summary>
		private string GetDryContactType(byte type) {
			string typeDescription = String.Empty;
			switch (type) {
				case 0:
					typeDescription = "Mechanical Switch";
					break;
				case 1:
					typeDescription = "Single On";
					break;
				case 2:
					typeDescription = "Single Off";
					break;
				case 3:
					typeDescription = "Single On/Off";
					break;
				case 4:
					typeDescription = "Combination On";
					break;
				case 5:
					typeDescription = "Combination Off";
					break;
				case 6:
					typeDescription = "Combination On/Off";
					break;
				case 255:
					typeDescription = "Invalid";
					break;
			}

			if (type == 0) {
				dgvDryContactInformation.Rows.Add(2);

				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colNO"].Value = row;
				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colType_Value"].Value = type;
				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colType"].Value = typeDescription;
				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colMode"].Value = "N/A";
				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colStatus"].Value = "ON";
				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 2].Cells["colDelay"].Value = "0:0";

				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colNO"].Value = row;
				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType_Value"].Value = type;
				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType"].Value = typeDescription;
				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colMode"].Value = "N/A";
				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colStatus"].Value = "OFF";
				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colDelay"].Value = "0:0";
			}
			else {
				dgvDryContactInformation.Rows.Add(1);

				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colNO"].Value = row;
				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType_Value"].Value = type;
				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colType"].Value = typeDescription;
				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colStatus"].Value = "N/A";
				dgvDryContactInformation.Rows[dgvDryContactInformation.Rows.Count - 1].Cells["colDelay"].Value = "N/A";
			}

			row++;
			return typeDescription;
		}

		/// <summary>
		/// Builds display text for one command. A type of 0xFF is treated as 3. The type name comes
		/// from Function.GetKeyFunctionDesc. Parameters default to "N/A", and only the fields a
		/// type uses are filled.
		/// </summary>
		private void GetAddtionalDescription(byte type_Byte, byte parameter1_Byte, byte parameter2_Byte, byte parameter3_High_Byte, byte parameter3_Low_Byte, out string type, out string parameter1, out string parameter2, out string parameter3) {
			if (type_Byte == 0XFF) {
				type_Byte = 3;
			}
			type = Function.GetKeyFunctionDesc("S-Wave", type_Byte);
			parameter1 = "N/A";
			parameter2 = "N/A";
			parameter3 = "N/A";

			switch (type_Byte) {
				case CONST.S_WAVE_CALL_SCENE:
					parameter1 = parameter1_Byte.ToString() + "(Area no.)";
					parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
					break;
				case CONST.S_WAVE_CALL_SEQUENCE:
					parameter1 = parameter1_Byte.ToString() + "(Area no.)";
					parameter2 = parameter2_Byte.ToString() + "(Sequence no.)";
					break;
				case CONST.S_WAVE_TURN_ONOFF:
					parameter1 = parameter1_Byte.ToString() + "(Switch no.)";
					parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
					break;
				case 4:
					parameter1 = parameter1_Byte.ToString() + "(Cannel No.)";
					parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
					// Parameter 3 is seconds split into two bytes, shown as m:s; high 0 and low 90
					// give "1:30".
					parameter3 = ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString() + "(Running time(mm:ss))";
					break;
				case CONST.S_WAVE_DIMMER_ALLAREA:
					parameter1 = "All areas";
					parameter2 = parameter2_Byte.ToString() + "(Scene no.)";
					break;
				case CONST.S_WAVE_DIMMER_ALLCHANNEL:
					parameter1 = "All Channels";
					parameter2 = parameter2_Byte.ToString() + "(Intensity %)";
					parameter3 = ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString() + "(Running time(mm:ss))";
					break;
				case CONST.S_WAVE_STOP:
					parameter1 = parameter1_Byte.ToString() + "(Switch no.)";
					parameter2 = Function.GetKeyFunctionDesc("Stop On Off", parameter2_Byte) + "(Switch Status)";
					break;
				case 9:
					parameter1 = Function.GetKeyFunctionDesc("SMS Control", parameter1_Byte);
					parameter2 = parameter2_Byte.ToString() + "(No.)";
					break;
				case 10:
					parameter1 = Function.GetKeyFunctionDesc("Panel Control", parameter1_Byte);
					switch (parameter1_Byte) {
						case CONST.BROADCAST_TYPE_PANEL_SCENE_CALL:
							break;
						case CONST.BROADCAST_TYPE_PANEL_SINGLE_ON:
							parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
							break;
						case CONST.BROADCAST_TYPE_PANEL_SINGLE_OFF:
							parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
							break;
						case CONST.BROADCAST_TYPE_PANEL_SINGLE_ONOFF:
							parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
							break;
						case CONST.BROADCAST_TYPE_PANEL_SET_TEMPERATURE_C:
							// Values 0–30 are shown in Celsius. Any other value is shown as
							// value+1 in Fahrenheit, so 71 is shown as 72F.
							if (parameter2_Byte >= 0 && parameter2_Byte <= 30) {
								parameter2 = Convert.ToString(parameter2_Byte) + 'C' + "(Temperature)";
							}
							else {
								parameter2 = Convert.ToString(parameter2_Byte + 1) + 'F' + "(Temperature)";
							}
							break;
						case CONST.BROADCAST_TYPE_PANEL_AC_FAN:
							parameter2 = Function.GetKeyFunctionDesc("AC FAN Speed", parameter2_Byte) + "(FAN speed)";
							break;
						case CONST.BROADCAST_TYPE_PANEL_AC_MODE:
							parameter2 = Function.GetKeyFunctionDesc("AC Mode", parameter2_Byte) + "(Mode)";
							break;
						case CONST.BROADCAST_TYPE_PANEL_AC_INCT:
							if (parameter2_Byte >= 0 && parameter2_Byte <= 30) {
								parameter2 = Convert.ToString(parameter2_Byte) + 'C' + "(Temperature)";
							}
							else {
								parameter2 = Convert.ToString(parameter2_Byte + 1) + 'F' + "(Temperature)";
							}
							break;
						case CONST.BROADCAST_TYPE_PANEL_AC_DECT:
							if (parameter2_Byte >= 0 && parameter2_Byte <= 30) {
								parameter2 = Convert.ToString(parameter2_Byte) + 'C' + "(Temperature)";
							}
							else {
								parameter2 = Convert.ToString(parameter2_Byte + 1) + 'F' + "(Temperature)";
							}
							break;
						case CONST.BROADCAST_TYPE_PANEL_VNT_INCH:
							parameter2 = Convert.ToString(parameter2_Byte);
							break;
						case CONST.BROADCAST_TYPE_PANEL_VNT_DECH:
							parameter2 = Convert.ToString(parameter2_Byte);
							break;
						case CONST.BROADCAST_TYPE_PANEL_SWITCH_ON_OFF:
							parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
							break;
						case CONST.BROADCAST_TYPE_PANEL_FCU_SWITCH_ON_OFF:
							parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
							break;
						case CONST.BROADCAST_TYPE_PANEL_DIMMER_CURTAIN_UP:
							parameter2 = Convert.ToString(parameter2_Byte) + "(Intensity %)";
							break;
						case CONST.BROADCAST_TYPE_PANEL_DIMMER_CURTAIN_DOWN:
							parameter2 = Convert.ToString(parameter2_Byte) + "(Intensity %)";
							break;
						case CONST.BROADCAST_TYPE_PANEL_READ_ENVI_TEMP_CELSIUS:
							parameter2 = Convert.ToString(parameter2_Byte);
							parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
							break;
						case CONST.BROADCAST_TYPE_PANEL_READ_ENVI_TEMP_FAHRENHEIT:
							parameter2 = Convert.ToString(parameter2_Byte);
							parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
							break;
						case CONST.BROADCAST_TYPE_PANEL_READ_ENVI_HUMI:
							parameter2 = Convert.ToString(parameter2_Byte);
							parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
							break;
						case CONST.BROADCAST_TYPE_PANEL_READ_ENVI_PRESS:
							parameter2 = Convert.ToString(parameter2_Byte);
							parameter3 = Function.GetKeyFunctionDesc("Valid Invalid", parameter3_Low_Byte);
							break;
						case CONST.BROADCAST_TYPE_PANEL_SET_FLOOR_HTG_TEMPERATURE_C:
							if (parameter2_Byte >= 0 && parameter2_Byte <= 30) {
								parameter2 = Convert.ToString(parameter2_Byte) + 'C' + "(Temperature)";
							}
							else {
								parameter2 = Convert.ToString(parameter2_Byte + 1) + 'F' + "(Temperature)";
							}
							break;
						case CONST.BROADCAST_TYPE_PANEL_SET_FLOOR_HTG:
							parameter2 = Function.GetKeyFunctionDesc("On Off", parameter2_Byte) + "(Switch Status)";
							break;
						case CONST.BROADCAST_TYPE_PANEL_SET_FLOOR_HTGmode:
							parameter2 = Function.GetKeyFunctionDesc("Floor Heating Mode", parameter2_Byte) + "(Switch Status)";
							break;
						case CONST.BROADCAST_TYPE_PANEL_PAGE_CALL:
							parameter2 = parameter2_Byte.ToString() + "(Page no.)";
							break;
						default:
							break;
					}
					break;
				case 13:
					parameter1 = parameter1_Byte.ToString();
					parameter2 = "N/A";
					parameter3 = ((parameter3_High_Byte * 256 + parameter3_Low_Byte) / 60).ToString() + ":" + ((parameter3_High_Byte * 256 + parameter3_Low_Byte) % 60).ToString() + "(Running time(mm:ss))";
					break;
				case 18:
					parameter1 = Function.GetKeyFunctionDesc("Zone-Audio 2", parameter1_Byte);
					switch (parameter1_Byte) {
						case CONST.ZAUDIO2_SOURCE_CONTROL:
							parameter2 = Function.GetKeyFunctionDesc("Source Control", parameter2_Byte);
							break;
						case CONST.ZAUDIO2_PLAY_MODE_SET:
							parameter2 = Function.GetKeyFunctionDesc("Play Mode", parameter2_Byte);
							break;
						case CONST.ZAUDIO2_PLAY_LST_RADIO_CH:
							parameter2 = Function.GetKeyFunctionDesc("Play List/Radio Channel", parameter2_Byte);
							switch (parameter2_Byte) {
								case CONST.PLAY_LST_RADIO_CH_PREV:
									break;
								case CONST.PLAY_LST_RADIO_CH_NEXT:
									break;
								case CONST.PLAY_LST_RADIO_CH_SET:
									parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
									break;
								case CONST.PLAY_LST_RADIO_CH_READ:
									break;
								case CONST.PLAY_LST_RADIO_CH_MODE:
									break;
								case CONST.PLAY_LST_RADIO_CH_VOLUME:
									parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
									break;
								default:
									break;
							}
							break;
						case CONST.ZAUDIO2_PLAY_CONTROL:
							parameter2 = Function.GetKeyFunctionDesc("Play Control", parameter2_Byte);
							break;
						case CONST.ZAUDIO2_VOLUME_CONTROL:
							parameter2 = Function.GetKeyFunctionDesc("Volume Control", parameter2_Byte);
							switch (parameter2_Byte) {
								case CONST.VOLUME_CONTROL_ZONE:
									switch (parameter3_High_Byte) {
										case CONST.VOLUME_CONTROL_ZONE_DOWN:
											parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_High_Byte);
											break;
										case CONST.VOLUME_CONTROL_ZONE_UP:
											parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_High_Byte);
											break;
										case CONST.VOLUME_CONTROL_ZONE_SET:
											// Volume runs from 0 to 79 with 0 as loudest. The
											// percentage is (79−v)/79×100, rounded; v=0 gives 100%
											// and v=79 gives 0%.
											parameter3 = "VOL: " + Math.Round(((79.0 - parameter3_Low_Byte) / (79.0)) * 100) + "%";
											break;
										default:
											break;
									}
									break;
								case CONST.VOLUME_CONTROL_0:
									parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_Low_Byte);
									break;
								case CONST.VOLUME_CONTROL_8:
									parameter3 = Function.GetKeyFunctionDesc("Reduce/Raise VOL", parameter3_Low_Byte);
									break;
								default:
									break;
							}
							break;
						case CONST.ZAUDIO2_GENERAL_DATA:
							parameter2 = parameter2_Byte.ToString();
							parameter3 = (parameter3_High_Byte * 256 + parameter3_Low_Byte).ToString();
							break;
						default:
							break;
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// The four boxes are cleared before asking, so flags from an earlier read do not remain if
		/// no reply comes.
		/// </summary>
		private void ReadDryContactStatus() {
			if (Variable.subnetID != 0 && Variable.deviceID != 0) {
				this.Cursor = Cursors.WaitCursor;

				this.chkEnableDryContact1.CheckState = CheckState.Unchecked;
				this.chkEnableDryContact2.CheckState = CheckState.Unchecked;
				this.chkEnableDryContact3.CheckState = CheckState.Unchecked;
				this.chkEnableDryContact4.CheckState = CheckState.Unchecked;

				Variable.udpPackage.subnetID = Variable.subnetID;
				Variable.udpPackage.deviceID = Variable.deviceID;
				Variable.udpPackage.operateCode = CONST.READ_ENABLE_DRYCONTACT;
				Variable.udpPackage.addtional = null;
				Variable.udpSocket.Send();

				this.Cursor = Cursors.Default;
			}
		}
		#endregion

		private void btnSave_EnableDryContact_Click(object sender, EventArgs e) {
			WriteDryContactStatus();
		}

		/// <summary>
		/// Sends four bytes, one per contact: 1 if its box is checked, otherwise 0.
		/// </summary>
		private void WriteDryContactStatus() {
			if (Variable.subnetID != 0 && Variable.deviceID != 0) {
				this.Cursor = Cursors.WaitCursor;

				Variable.udpPackage.subnetID = Variable.subnetID;
				Variable.udpPackage.deviceID = Variable.deviceID;
				Variable.udpPackage.operateCode = CONST.SET_ENABLE_DRYCONTACT;
				Variable.udpPackage.addtional = new byte[4];
				Variable.udpPackage.addtional[0] = (byte)(chkEnableDryContact1.CheckState == CheckState.Checked ? 1 : 0);
				Variable.udpPackage.addtional[1] = (byte)(chkEnableDryContact2.CheckState == CheckState.Checked ? 1 : 0);
				Variable.udpPackage.addtional[2] = (byte)(chkEnableDryContact3.CheckState == CheckState.Checked ? 1 : 0);
				Variable.udpPackage.addtional[3] = (byte)(chkEnableDryContact4.CheckState == CheckState.Checked ? 1 : 0);
				Variable.udpSocket.Send();

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Resets the numbering to 1 and empties the grid before asking for types, because each
		/// type reply appends rows. isScan stays set during the wait.
		/// </summary>
		private void ReadDryContactType() {
			if (Variable.subnetID != 0 && Variable.deviceID != 0) {
				this.Cursor = Cursors.WaitCursor;
				isScan = true;

				row = 1;
				dgvDryContactInformation.Rows.Clear();

				Variable.udpPackage.subnetID = Variable.subnetID;
				Variable.udpPackage.deviceID = Variable.deviceID;
				Variable.udpPackage.operateCode = CONST.READ_DRYCONTACT_TYPE;
				Variable.udpPackage.addtional = null;
				Variable.udpSocket.Send();

				Function.Delay(200);
				isScan = false;
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Blanks the Mode column, then sends one request; its single reply covers every contact.
		/// </summary>
		private void ReadDryContactMode() {
			if (Variable.subnetID != 0 && Variable.deviceID != 0) {
				this.Cursor = Cursors.WaitCursor;

				foreach (Object dgvr1 in dgvDryContactInformation.Rows) {
					DataGridViewRow dgvr = (DataGridViewRow)dgvr1;
					dgvr.Cells["colMode"].Value = "";
				}

				Variable.udpPackage.subnetID = Variable.subnetID;
				Variable.udpPackage.deviceID = Variable.deviceID;
				Variable.udpPackage.operateCode = CONST.READ_DRYCONTACT_MODE;
				Variable.udpPackage.addtional = null;
				Variable.udpSocket.Send();

				Function.Delay(500);
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Sends one request per row: the zero-based contact number and 0 for an "OFF" row,
		/// otherwise 1. A type-0 contact is therefore asked twice, once per status.
		/// </summary>
		private void ReadDryContactRemark() {
			if (Variable.subnetID != 0 && Variable.deviceID != 0) {
				this.Cursor = Cursors.WaitCursor;

				foreach (Object dgvr1 in dgvDryContactInformation.Rows) {
					DataGridViewRow dgvr = (DataGridViewRow)dgvr1;
					dgvr.Cells["colRemark"].Value = "";
				}

				Variable.udpPackage.subnetID = Variable.subnetID;
				Variable.udpPackage.deviceID = Variable.deviceID;
				Variable.udpPackage.operateCode = CONST.READ_DRYCONTACT_REMARK;
				Variable.udpPackage.addtional = new byte[2];
				foreach (Object dgvr1 in dgvDryContactInformation.Rows) {
					DataGridViewRow dgvr = (DataGridViewRow)dgvr1;
					Variable.udpPackage.addtional[0] = (byte)(byte.Parse(dgvr.Cells["colNO"].Value.ToString()) - 1);
					if (dgvr.Cells["colStatus"].Value.ToString() == "OFF") {
						Variable.udpPackage.addtional[1] = 0;
					}
					else {
						Variable.udpPackage.addtional[1] = 1;
					}
					Variable.udpSocket.Send();
					Function.Delay(200);
				}

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Only type-0 contacts have delays, so only their rows are requested, each with its ON/OFF
		/// status.
		/// </summary>
		private void ReadDryContactDelay() {
			if (Variable.subnetID != 0 && Variable.deviceID != 0) {
				this.Cursor = Cursors.WaitCursor;

				foreach (Object dgvr1 in dgvDryContactInformation.Rows) {
					DataGridViewRow dgvr = (DataGridViewRow)dgvr1;
					dgvr.Cells["colDelay"].Value = "";
				}
				Variable.udpPackage.subnetID = Variable.subnetID;
				Variable.udpPackage.deviceID = Variable.deviceID;
				Variable.udpPackage.operateCode = CONST.READ_DRYCONTACT_DELAY;
				Variable.udpPackage.addtional = new byte[2];
				foreach (Object dgvr1 in dgvDryContactInformation.Rows) {
					DataGridViewRow dgvr = (DataGridViewRow)dgvr1;
					Variable.udpPackage.addtional[0] = (byte)(byte.Parse(dgvr.Cells["colNO"].Value.ToString()) - 1);
					if (int.Parse(dgvr.Cells["colType_Value"].Value.ToString()) == 0) {
						if (dgvr.Cells["colStatus"].Value.ToString() == "OFF") {
							Variable.udpPackage.addtional[1] = 0;
						}
						else {
							Variable.udpPackage.addtional[1] = 1;
						}
						Variable.udpSocket.Send();
						Function.Delay(500);
					}
				}

				this.Cursor = Cursors.Default;
			}
		}

		private void tsmRefresh_EnableDryContact_Click(object sender, EventArgs e) {
			ReadDryContactStatus();
		}

		private void tsmRefresh_DryContact_Mode_Click(object sender, EventArgs e) {
			ReadDryContactMode();
		}

		private void tsmRefresh_DryContact_Remark_Click(object sender, EventArgs e) {
			ReadDryContactRemark();
		}

		private void tsmRefresh_DryContact_Delay_Click(object sender, EventArgs e) {
			ReadDryContactDelay();
		}

		private void tsmRefresh_CommandsOfCurrentDryContact_Click(object sender, EventArgs e) {
			ReadCommandsOfCurrentDryContact();
		}

		private void tsmRefresh_All_DryContact_Click(object sender, EventArgs e) {
			if (Variable.subnetID != 0 && Variable.deviceID != 0) {
				ReadAll();
			}
		}

		/// <summary>
		/// Types must be read before mode, remark, delay and commands, because those use the grid
		/// rows that the type reply creates.
		/// </summary>
		private void ReadAll() {
			ReadDryContactStatus();
			ReadDryContactType();
			ReadDryContactMode();
			ReadDryContactRemark();
			ReadDryContactDelay();
			ReadCommandsOfCurrentDryContact();
		}

		private void dgvDryContactInformation_SelectionChanged(object sender, EventArgs e) {
		}

		/// <summary>
		/// Clicking a dry-contact row loads its commands, unless a type scan is rebuilding the
		/// grid.
		/// </summary>
		private void dgvDryContactInformation_Click(object sender, EventArgs e) {
			if (!isScan) {
				ReadCommandsOfCurrentDryContact();
			}
		}

		/// <summary>
		/// Needs a selected row with a known type. The request holds the zero-based contact number,
		/// a status (1, or 0 for the OFF row of a type-0 contact) and the command index, which
		/// changes per send. Types 1–3 are locked to command 1 only. Types 0 and 4–6 keep the
		/// user's range, raising a To of 1 to 3. Type 255 just clears the list.
		/// </summary>
		private void ReadCommandsOfCurrentDryContact() {
			if (dgvDryContactInformation.CurrentRow != null && dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value != null) {
				int type = int.Parse(dgvDryContactInformation.CurrentRow.Cells["colType_Value"].Value.ToString());
				byte no = byte.Parse((byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
				int from = -1;
				int to = -1;

				Variable.udpPackage.subnetID = Variable.subnetID;
				Variable.udpPackage.deviceID = Variable.deviceID;
				Variable.udpPackage.operateCode = CONST.READ_COMMANDS_OF_CURRENT_DRYCONTACT;
				Variable.udpPackage.addtional = new byte[3];
				Variable.udpPackage.addtional[0] = no;
				Variable.udpPackage.addtional[1] = 1;
				switch (type) {
					case 0:
						String status = dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString();
						if (status == "OFF") {
							Variable.udpPackage.addtional[1] = 0;
						}

						if (this.txtCommand_To.Text == "1") {
							this.txtCommand_To.Text = "3";
						}
						this.txtCommand_From.Enabled = true;
						this.txtCommand_To.Enabled = true;
						break;
					case 1:
						this.txtCommand_From.Text = "1";
						this.txtCommand_To.Text = "1";
						this.txtCommand_From.Enabled = false;
						this.txtCommand_To.Enabled = false;
						break;
					case 2:
						this.txtCommand_From.Text = "1";
						this.txtCommand_To.Text = "1";
						this.txtCommand_From.Enabled = false;
						this.txtCommand_To.Enabled = false;
						break;
					case 3:
						this.txtCommand_From.Text = "1";
						this.txtCommand_To.Text = "1";
						this.txtCommand_From.Enabled = false;
						this.txtCommand_To.Enabled = false;
						break;
					case 4:
						if (this.txtCommand_To.Text == "1") {
							this.txtCommand_To.Text = "3";
						}
						this.txtCommand_From.Enabled = true;
						this.txtCommand_To.Enabled = true;
						break;
					case 5:
						if (this.txtCommand_To.Text == "1") {
							this.txtCommand_To.Text = "3";
						}
						this.txtCommand_From.Enabled = true;
						this.txtCommand_To.Enabled = true;
						break;
					case 6:
						if (this.txtCommand_To.Text == "1") {
							this.txtCommand_To.Text = "3";
						}
						this.txtCommand_From.Enabled = true;
						this.txtCommand_To.Enabled = true;
						break;
					case 255:
						dgvCommandsOfCurrentDryContact.Rows.Clear();
						return;
					default:
						break;
				}

				// Empty fields default to 1, and a From greater than To resets both to 1.
				if (txtCommand_From.Text == "") {
					txtCommand_From.Text = "1";
				}
				if (txtCommand_To.Text == "") {
					txtCommand_To.Text = "1";
				}
				if (int.Parse(txtCommand_From.Text) > int.Parse(txtCommand_To.Text)) {
					txtCommand_From.Text = "1";
					txtCommand_To.Text = "1";
				}
				from = int.Parse(txtCommand_From.Text);
				to = int.Parse(txtCommand_To.Text);
				dgvCommandsOfCurrentDryContact.Rows.Clear();

				this.Cursor = Cursors.WaitCursor;
				// The boxes are 1-based and the device is 0-based. From 2 to 4 sends indexes 1, 2
				// and 3, one request each, with a pause between.
				for (int i = from; i <= to; i++) {
					Variable.udpPackage.addtional[2] = (byte)(i - 1);
					Variable.udpSocket.Send();
					Function.Delay(500);
				}
				this.Cursor = Cursors.Default;
			}
		}

		private void btnConfirm_Click(object sender, EventArgs e) {
			if (!isScan) {
				ReadCommandsOfCurrentDryContact();
			}
		}

		/// <summary>
		/// The check box is drawn as a button and works as one: red while the modal editor is open,
		/// then unchecked again. A type change can change how many rows each contact has, so
		/// everything is re-read. The Mode, Remark and Delay handlers re-read only their own
		/// column.
		/// </summary>
		private void chkType_Click(object sender, EventArgs e) {
			if (dgvDryContactInformation.Rows.Count > 0) {
				chkType.ForeColor = Color.Red;

				frmModify_Type frm = new frmModify_Type(dgvDryContactInformation);
				frm.ShowDialog();

				chkType.CheckState = CheckState.Unchecked;
				chkType.ForeColor = Color.FromKnownColor(KnownColor.ControlText);

				ReadAll();
			}
			else {
				chkType.CheckState = CheckState.Unchecked;
			}
		}

		private void chkMode_Click(object sender, EventArgs e) {
			if (dgvDryContactInformation.Rows.Count > 0) {
				chkMode.ForeColor = Color.Red;

				frmModify_Mode frm = new frmModify_Mode(dgvDryContactInformation);
				frm.ShowDialog();

				chkMode.CheckState = CheckState.Unchecked;
				chkMode.ForeColor = Color.FromKnownColor(KnownColor.ControlText);

				ReadDryContactMode();
			}
			else {
				chkMode.CheckState = CheckState.Unchecked;
			}
		}

		private void chkRemark_Click(object sender, EventArgs e) {
			if (dgvDryContactInformation.Rows.Count > 0) {
				chkRemark.ForeColor = Color.Red;

				frmModify_Remark frm = new frmModify_Remark(dgvDryContactInformation);
				frm.ShowDialog();

				chkRemark.CheckState = CheckState.Unchecked;
				chkRemark.ForeColor = Color.FromKnownColor(KnownColor.ControlText);

				ReadDryContactRemark();
			}
			else {
				chkRemark.CheckState = CheckState.Unchecked;
			}
		}

		private void chkDelay_Click(object sender, EventArgs e) {
			if (dgvDryContactInformation.Rows.Count > 0) {
				chkDelay.ForeColor = Color.Red;

				frmModify_Delay frm = new frmModify_Delay(dgvDryContactInformation);
				frm.ShowDialog();

				chkDelay.CheckState = CheckState.Unchecked;
				chkDelay.ForeColor = Color.FromKnownColor(KnownColor.ControlText);

				ReadDryContactDelay();
			}
			else {
				chkDelay.CheckState = CheckState.Unchecked;
			}
		}

		/// <summary>
		/// Opens the command editor for the selected dry contact, passing its zero-based number and
		/// status (0 for OFF, otherwise 1). The command list is re-read once the editor closes.
		/// </summary>
		private void dgvCommandsOfCurrentDryContact_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex != -1) {
				if (dgvCommandsOfCurrentDryContact.Rows.Count > 0) {
					byte nb = byte.Parse((byte.Parse(dgvDryContactInformation.CurrentRow.Cells["colNO"].Value.ToString()) - 1).ToString());
					byte status = dgvDryContactInformation.CurrentRow.Cells["colStatus"].Value.ToString() == "OFF" ? (byte)0 : (byte)1;
					frmSWave_Commands_Settings frm = new frmSWave_Commands_Settings(dgvCommandsOfCurrentDryContact, nb, status);
					frm.ShowDialog();

					ReadCommandsOfCurrentDryContact();
				}
			}
		}

		#endregion

		/// <summary>
		/// One scene's stored settings, kept in its grid row's Tag. It is a value type, so each
		/// copy taken from Tag must be assigned back to keep changes. The running time is seconds
		/// in two bytes (high×256+low), and onoffStatus is 0 or 100.
		/// </summary>
		public struct SceneInfo {
			public byte sceneNO;
			public string remark;
			public byte runningTime_High;
			public byte runningTime_Low;
			public byte intensity1;
			public byte intensity2;
			public byte onoffStatus;
		}
	}
}
