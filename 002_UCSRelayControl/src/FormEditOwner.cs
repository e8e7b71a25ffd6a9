/*
 * A modal dialog that shows one owner setting for editing and, on OK, writes the edited values
 * back into it. The constructor stores the setting and a new-or-edit flag, and takes the relay
 * server INI instance for its length limits. On Shown, doLoad fills the controls, and each combo
 * box index maps to an enum value by its position in the designer's Items list. OK runs
 * doCheckData, which trims, validates and rewrites the fields, and only then copies the control
 * values into the stored setting and closes with DialogResult.OK. Cancel closes without touching
 * the setting.
 */
using System;
using System.Windows.Forms;
using lorrevia.com.Bridge.Common;
using lorrevia.com.Bridge.WinForm;
using lorrevia.com.UCS.Relay.Common;
using lorrevia.com.UCS.Common;
using System.IO;

namespace UCSRelayControl {
	public partial class FormEditOwner : FormBase {
		/// <summary>
		/// INIファイル（高ＣＳ連携転送）クラス
		/// </summary>
		private INIRelaySRV m_INIRelaySRV;
		/// <summary>
		/// 新規オーナー
		/// </summary>
		private bool m_NewOwner;
		/// <summary>
		/// オーナー設定
		/// </summary>
		private INIOwnerSetting m_INIOwnerSetting;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="inINIOwnerSetting">オーナー設定</param>
		/// <param name="inNewOwner">新規オーナー</param>
		public FormEditOwner(INIOwnerSetting inINIOwnerSetting, bool inNewOwner)
			: base(true) {
			// The controls are built first so that the title set below replaces the designer's
			// placeholder text.
			InitializeComponent();

			// INIファイルクラスインスタンスを取得する
			m_INIRelaySRV = INIRelaySRV.GetInstance();

			// buttonOK_Click writes into this stored setting field by field, and nothing is
			// written to it before OK passes validation.
			m_INIOwnerSetting = inINIOwnerSetting;
			m_NewOwner = inNewOwner;
			// タイトル設定（追加の場合）
			if (m_NewOwner) {
				this.Text = "Add Owner";
			// 編集の場合
			} else {
				this.Text = "Edit Owner";
			}
		}

		/// <summary>
		/// フォーム・イベント・表示済み
		/// </summary>
		private void FormEditOwner_Shown(object sender, EventArgs e) {
			// カーソル待機中にする
			SetCursorWait();

			// Owner CD and Enable are always read from the setting that was passed in, even when a
			// sample supplies everything else, because doLoad never sets those two controls.
			try {
				// オーナーＣＤ表示
				textBoxOwnerCD.Text = m_INIOwnerSetting.OwnerCD;
				// 有効
				checkBoxEnable.Checked = m_INIOwnerSetting.Enable;

				// 新規オーナーの場合
				if (m_NewOwner) {
					// 新規にオーナー設定を作成する
					INIOwnerSetting sampleINIOwnerSetting = new INIOwnerSetting();
					// サンプルオーナー設定ファイルが存在する場合
					if (sampleINIOwnerSetting.INIFile.INIAttribute.Exists) {
						// サンプルオーナー設定ファイルの値で描画（readonlyは更新もとに戻す）
						doLoad(sampleINIOwnerSetting);
					// 存在しない場合
					} else {
						// オーナー設定ファイルの値を描画
						doLoad(m_INIOwnerSetting);
					}
				// 編集の場合
				} else {
					// オーナー設定ファイルの値を描画
					doLoad(m_INIOwnerSetting);
				}

				// ＯＫボタンフォーカス
				buttonOK.Focus();

			//例外の場合
			} catch (Exception ex) {
				// 例外メッセージ
				ExceptionMessage(ex);
			} finally {
				// カーソル通常に戻す
				SetCursorNormal();
			}
		}

		/// <summary>
		/// オーナー設定の値を表示する
		/// </summary>
		/// <param name="inINIOwnerSetting">オーナー設定</param>
		private void doLoad(INIOwnerSetting inINIOwnerSetting) {
			// 選別方式
			//選別方式選択肢のindex設定
			if (inINIOwnerSetting.SelectType == INIOwnerSetting.SelectTypeCode.UnconfirmedError) {
				// Index 0 to 3 follows the Items order in the designer and must match the reverse
				// mapping in buttonOK_Click; any SelectType other than the three tested values
				// shows as index 3.
				comboBoxSelectType.SelectedIndex = 0;
			} else if (inINIOwnerSetting.SelectType == INIOwnerSetting.SelectTypeCode.NotNormalMessage) {
				comboBoxSelectType.SelectedIndex = 1;
			} else if (inINIOwnerSetting.SelectType == INIOwnerSetting.SelectTypeCode.AllErrorMessages) {
				comboBoxSelectType.SelectedIndex = 2;
			} else {
				comboBoxSelectType.SelectedIndex = 3;
			}
			// カスタムウォッチ
			checkBoxCustom.Checked = inINIOwnerSetting.Custom;

			// 中継方式
			//中継方式選択肢のindex設定
			if (inINIOwnerSetting.RelayType == INIOwnerSetting.RelayTypeCode.AllMessage) {
				// Any RelayType other than AllMessage or FirstMessage shows as index 2. Setting
				// the index here fires comboBoxRelayType_SelectedIndexChanged, which shows or
				// hides the encoding controls to match.
				comboBoxRelayType.SelectedIndex = 0;
			} else if (inINIOwnerSetting.RelayType == INIOwnerSetting.RelayTypeCode.FirstMessage) {
				comboBoxRelayType.SelectedIndex = 1;
			} else {
				comboBoxRelayType.SelectedIndex = 2;
			}
			//中継ファイルのエンコード方式選択肢のindex設定
			if (inINIOwnerSetting.RelayFileEncode == INIOwnerSetting.RelayFileEncoding.UTF8) {
				// Any encoding other than UTF8 is shown as index 1, "Default".
				comboBoxRelayFileEncode.SelectedIndex = 0;
			} else {
				comboBoxRelayFileEncode.SelectedIndex = 1;
			}
			// コマンドパス
			textBoxCommandPath.Text = inINIOwnerSetting.CommandPath;

			// 引数
			textBoxArguments.Text = inINIOwnerSetting.CommandArguments;

			// 作業ディレクトリパス
			textBoxWorkingDirectoryPath.Text = inINIOwnerSetting.WorkingDirectoryPath;

			// 処理の成功とみなすリターンコード
			textBoxAcceptReturnCodes.Text = inINIOwnerSetting.AcceptReturnCodeString;

			// 中継失敗とみなすリターンコード
			textBoxNotRelayReturnCodes.Text = inINIOwnerSetting.NotRelayReturnCodeString;

			// 標準エラー出力をチェックする
			checkBoxStandardErrorOutput.Checked = inINIOwnerSetting.CheckStandardErrorOutput;

			// コマンド排他制御有効
			checkBoxCommandExclusive.Checked = inINIOwnerSetting.UseCommandExclusive;

			// コマンド排他制御文字列
			textBoxCommandExclusiveString.Text = inINIOwnerSetting.CommandExclusiveString;

			// フォルダー参照ダイアログの初期フォルダー
			folderBrowserDialog1.SelectedPath = inINIOwnerSetting.GetWorkingDirectoryPath();
		}

		/// <summary>
		/// コマンド排他制御が有効・イベント・チェック変更
		/// </summary>
		private void checkBoxCommandExclusive_CheckedChanged(object sender, EventArgs e) {
			// カーソル待機中にする
			SetCursorWait();

			// The designer starts this box checked, so the handler runs only when doLoad or the
			// user actually changes the state, for example when a setting with UseCommandExclusive
			// false is loaded.
			try {
				// コマンド排他制御があるの場合
				if (checkBoxCommandExclusive.Checked) {
					// コマンド排他制御文字列を有効にする
					labelCommandExclusiveString.Enabled = true;
					textBoxCommandExclusiveString.Enabled = true;
				// コマンド排他制御がない場合
				} else {
					// コマンド排他制御文字列を無効にする
					labelCommandExclusiveString.Enabled = false;
					textBoxCommandExclusiveString.Enabled = false;
				}
			//例外の場合
			} catch (Exception ex) {
				// 例外メッセージ
				ExceptionMessage(ex);
			} finally {
				// カーソル通常に戻す
				SetCursorNormal();
			}
		}

		/// <summary>
		/// コマンド参照・イベント・クリック
		/// </summary>
		private void buttonRef_Click(object sender, EventArgs e) {
			// カーソル待機中にする
			SetCursorWait();

			try {
				// メッセージダイアログのタイトルを設定する
				openFileDialog1.Title = "Command File";
				// メッセージダイアログのファイルの種類を設定する
				openFileDialog1.Filter = "exe files (*.exe)|*.exe|bat files (*.bat)|*.bat|All files (*.*)|*.*";
				// メッセージダイアログを開く
				if (openFileDialog1.ShowDialog(this) == DialogResult.Cancel) {
					// On Cancel the path box is left as it was; the finally block still restores
					// the cursor after this early return.
					return;
				}
				// コマンドパスに表示する
				textBoxCommandPath.Text = openFileDialog1.FileName;

			//例外の場合
			} catch (Exception ex) {
				// 例外メッセージ
				ExceptionMessage(ex);
			} finally {
				// カーソル通常に戻す
				SetCursorNormal();
			}
		}

		/// <summary>
		/// 作業ディレクトリパス参照・イベント・クリック
		/// </summary>
		private void buttonRefWorkingDirectoryPath_Click(object sender, EventArgs e) {
			// カーソル待機中にする
			SetCursorWait();

			try {
				// フォルダー参照ダイアログを開く
				if (folderBrowserDialog1.ShowDialog(this) != DialogResult.OK) {
					// Any result other than OK leaves the box alone. The dialog opens at the
					// folder doLoad took from GetWorkingDirectoryPath, and after a pick it keeps
					// that folder for the next time it opens.
					return;
				}
				// 作業ディレクトリに表示する
				textBoxWorkingDirectoryPath.Text = folderBrowserDialog1.SelectedPath;

			//例外の場合
			} catch (Exception ex) {
				// 例外メッセージ
				ExceptionMessage(ex);
			} finally {
				// カーソル通常に戻す
				SetCursorNormal();
			}
		}

		/// <summary>
		/// ＯＫボタン・イベント・クリック
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e) {
			// カーソル待機中にする
			SetCursorWait();

			try {
				// 入力チェック
				if (!doCheckData()) {
					// doCheckData has already shown the message and focused the bad field, so this
					// return leaves the dialog open and the setting unchanged.
					return;
				}

				// 有効
				m_INIOwnerSetting.Enable = checkBoxEnable.Checked;

				//選別方式
				//combobox選択肢のindexが０のとき
				if (comboBoxSelectType.SelectedIndex == 0) {
					// This is the reverse of the mapping in doLoad, and it depends on the same
					// Items order.
					m_INIOwnerSetting.SelectType = INIOwnerSetting.SelectTypeCode.UnconfirmedError;
				//comboboxのindexが１のとき
				} else if (comboBoxSelectType.SelectedIndex == 1) {
					m_INIOwnerSetting.SelectType = INIOwnerSetting.SelectTypeCode.NotNormalMessage;
				//comboboxのindexが２のとき
				} else if (comboBoxSelectType.SelectedIndex == 2) {
					m_INIOwnerSetting.SelectType = INIOwnerSetting.SelectTypeCode.AllErrorMessages;
				} else {
					m_INIOwnerSetting.SelectType = INIOwnerSetting.SelectTypeCode.AllMessages;
				}
				// カスタムウォッチ
				m_INIOwnerSetting.Custom = checkBoxCustom.Checked;

				// 中継方式
				//combobox選択肢のindexが０のとき
				if (comboBoxRelayType.SelectedIndex == 0) {
					m_INIOwnerSetting.RelayType = INIOwnerSetting.RelayTypeCode.AllMessage;
				//comboboxのindexが１のとき
				} else if (comboBoxRelayType.SelectedIndex == 1) {
					m_INIOwnerSetting.RelayType = INIOwnerSetting.RelayTypeCode.FirstMessage;
				//comboboxのindexが２のとき
				} else {
					m_INIOwnerSetting.RelayType = INIOwnerSetting.RelayTypeCode.Batch;
				}
				// 中継ファイルのエンコード方式
				//combobox選択肢のindexが０のとき
				if (comboBoxRelayFileEncode.SelectedIndex == 0) {
					// The encoding is stored for every relay type, even though its controls are
					// hidden unless Batch is chosen.
					m_INIOwnerSetting.RelayFileEncode = INIOwnerSetting.RelayFileEncoding.UTF8;
				//comboboxのindexが１のとき
				} else {
					m_INIOwnerSetting.RelayFileEncode = INIOwnerSetting.RelayFileEncoding.Default;
				}

				// コマンドパス
				m_INIOwnerSetting.CommandPath = textBoxCommandPath.Text;

				// 引数
				m_INIOwnerSetting.CommandArguments = textBoxArguments.Text;

				// 作業ディレクトリパス
				m_INIOwnerSetting.WorkingDirectoryPath = textBoxWorkingDirectoryPath.Text;

				// 処理の成功とみなすリターンコード
				m_INIOwnerSetting.AcceptReturnCodeString = textBoxAcceptReturnCodes.Text;

				// 中継失敗とみなすリターンコード
				m_INIOwnerSetting.NotRelayReturnCodeString = textBoxNotRelayReturnCodes.Text;

				// 標準エラー出力をチェックする
				m_INIOwnerSetting.CheckStandardErrorOutput = checkBoxStandardErrorOutput.Checked;

				// コマンド排他制御を使う場合
				if (checkBoxCommandExclusive.Checked) {
					// コマンド排他制御有効
					m_INIOwnerSetting.UseCommandExclusive = true;

					// コマンド排他制御文字列
					m_INIOwnerSetting.CommandExclusiveString = textBoxCommandExclusiveString.Text;
				// コマンド排他制御を使わない場合
				} else {
					// コマンド排他制御有効
					m_INIOwnerSetting.UseCommandExclusive = false;

					// コマンド排他制御文字列
					m_INIOwnerSetting.CommandExclusiveString = String.Empty;
				}

				// ダイアログの結果をＯＫに設定する
				DialogResult = DialogResult.OK;
				// ダイアログを閉じる
				this.Close();

			//例外の場合
			} catch (Exception ex) {
				// 例外メッセージ
				ExceptionMessage(ex);
			} finally {
				// カーソル通常に戻す
				SetCursorNormal();
			}
		}

		/// <summary>
		/// オーナー設定（入力チェック）
		/// </summary>
		/// <returns>
		/// true  : 成功
		/// false : 失敗
		/// </returns>
		private bool doCheckData() {
			// コマンドパス
			textBoxCommandPath.Text = textBoxCommandPath.Text.Trim();
			// Each field is trimmed and written back to its box before it is checked, so the value
			// that is checked is the same value buttonOK_Click saves. The label text names the
			// field in the error message.
			if (textBoxCommandPath.Text.Length == 0) {
				ErrorMessage((int)ResultDef.StatusCode.NecessaryDataNothing, labelCommandPath.Text);
				textBoxCommandPath.Focus();
				return false;
			}
			// The path must name an existing file, so a directory path or a missing file fails
			// here.
			if (!File.Exists(textBoxCommandPath.Text)) {
				ErrorMessage((int)ResultDef.StatusCode.DataValueError, labelCommandPath.Text);
				textBoxCommandPath.Focus();
				return false;
			}

			// 作業ディレクトリパス
			textBoxWorkingDirectoryPath.Text = textBoxWorkingDirectoryPath.Text.Trim();
			// An empty working directory is accepted; only a non-empty one must exist.
			if (textBoxWorkingDirectoryPath.Text.Length > 0) {
				// ディレクトリが存在しない場合
				if (!Directory.Exists(textBoxWorkingDirectoryPath.Text)) {
					ErrorMessage((int)ResultDef.StatusCode.DataValueError, labelWorkingDirectoryPath.Text);
					textBoxWorkingDirectoryPath.Focus();
					return false;
				}
			}

			// 引数
			textBoxArguments.Text = textBoxArguments.Text.Trim();
			// Empty arguments are allowed; only the trimmed length is limited, by
			// INIRelaySRV.CommandArgumentsMaximumLength.
			if (textBoxArguments.Text.Length > m_INIRelaySRV.CommandArgumentsMaximumLength) {
				ErrorMessage((int)ResultDef.StatusCode.DataLength, labelArguments.Text);
				textBoxArguments.Focus();
				return false;
			}

			// 処理の成功とみなすリターンコード
			textBoxAcceptReturnCodes.Text = textBoxAcceptReturnCodes.Text.Trim();
			// Accept codes are required, while the not-relay codes may be left empty.
			if (textBoxAcceptReturnCodes.Text.Length == 0) {
				ErrorMessage((int)ResultDef.StatusCode.NecessaryDataNothing, labelAcceptReturnCodes.Text);
				textBoxAcceptReturnCodes.Focus();
				return false;
			}
			// 中継失敗とみなすリターンコード
			textBoxNotRelayReturnCodes.Text = textBoxNotRelayReturnCodes.Text.Trim();
			// 中継失敗とみなすリターンコードで使われているものを、処理の成功とみなすリターンコードに設定しない
			try {
				// GetReturnCodes parses both strings together and marks each code with NotRelay.
				// The codes are then split back into two CSV lists and written to the boxes, so
				// the user sees the adjusted form that is later saved.
				INIOwnerSetting_ReturnCode[] returnCodes = INIOwnerSetting.GetReturnCodes(textBoxAcceptReturnCodes.Text, textBoxNotRelayReturnCodes.Text);
				CSV accept = new CSV();
				CSV notRelay = new CSV();
				foreach (INIOwnerSetting_ReturnCode returnCode in returnCodes) {
					if (returnCode.NotRelay) {
						notRelay.ItemList.Add(returnCode.ReturnCode.ToString());
					} else {
						accept.ItemList.Add(returnCode.ReturnCode.ToString());
					}
				}
				// 自動でチェックして調整して画面に戻す
				textBoxAcceptReturnCodes.Text = accept.Plain;
				textBoxNotRelayReturnCodes.Text = notRelay.Plain;
			} catch (ReturnCodeException ex) {
				// The exception's NotRelay flag tells which of the two boxes caused the failure,
				// and its message is passed on as the detail of the error.
				if (ex.NotRelay) {
					ErrorMessage(
						(int)ResultDef.StatusCode.DataValueError2,
						labelNotRelayReturnCodes.Text,
						ex.Message);
					textBoxNotRelayReturnCodes.Focus();
				} else {
					ErrorMessage(
						(int)ResultDef.StatusCode.DataValueError2,
						labelAcceptReturnCodes.Text,
						ex.Message);
					textBoxAcceptReturnCodes.Focus();
				}
				return false;
			}

			// コマンド排他制御を使う場合
			if (checkBoxCommandExclusive.Checked) {
				// コマンド排他制御文字列
				textBoxCommandExclusiveString.Text = textBoxCommandExclusiveString.Text.Trim();
				// The exclusive string is checked only while the box is ticked, and the checks run
				// in this order: required, then the length limit from INIRelaySRV, then the
				// pattern.
				if (textBoxCommandExclusiveString.Text.Length == 0) {
					ErrorMessage((int)ResultDef.StatusCode.NecessaryDataNothing, labelCommandExclusiveString.Text);
					textBoxCommandExclusiveString.Focus();
					return false;
				}
				if (textBoxCommandExclusiveString.Text.Length > m_INIRelaySRV.CommandExclusiveStringMaximumLength) {
					ErrorMessage((int)ResultDef.StatusCode.DataLength, labelCommandExclusiveString.Text);
					textBoxCommandExclusiveString.Focus();
					return false;
				}
				// Only uppercase letters, digits and underscores are allowed, so "JOB_01" passes,
				// while "job-1" fails on the lowercase letters and the hyphen.
				if (!CheckMethod.RegularExpression(textBoxCommandExclusiveString.Text, @"^[0-9A-Z_]+$", false)) {
					ErrorMessage((int)ResultDef.StatusCode.DataValueError1, labelCommandExclusiveString.Text);
					textBoxCommandExclusiveString.Focus();
					return false;
				}
			}

			// Every check passed, and the boxes now hold the trimmed and adjusted values.
			return true;
		}

		/// <summary>
		/// キャンセルボタン・イベント・クリック
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e) {
			// カーソル待機中にする
			SetCursorWait();

			// The designer also makes this the form's CancelButton, so pressing Esc reaches this
			// same handler.
			try {
				// ダイアログの結果をキャンセルに設定する
				DialogResult = DialogResult.Cancel;
				// ダイアログを閉じる
				this.Close();

			//例外の場合
			} catch (Exception ex) {
				// 例外メッセージ
				ExceptionMessage(ex);
			} finally {
				// カーソル通常に戻す
				SetCursorNormal();
			}
		}

		/// <summary>
		/// 中継方式・イベント・選択インデックス変更
		/// </summary>
		private void comboBoxRelayType_SelectedIndexChanged(object sender, EventArgs e) {
			// カーソル待機中にする
			SetCursorWait();

			// Index 2 is Batch, and only Batch shows the encoding controls. Visible and Enabled
			// are always set together.
			try {
				// 途中まで送信の場合
				if (comboBoxRelayType.SelectedIndex == 2) {
					// 中継ファイルエンコードを表示し、有効にする
					labelRelayFileEncode.Visible = true;
					labelRelayFileEncode.Enabled = true;
					comboBoxRelayFileEncode.Visible = true;
					comboBoxRelayFileEncode.Enabled = true;
				// 途中まで送信ではない場合
				} else {
					// 中継ファイルエンコードを非表示し、無効にする
					labelRelayFileEncode.Visible = false;
					labelRelayFileEncode.Enabled = false;
					comboBoxRelayFileEncode.Visible = false;
					comboBoxRelayFileEncode.Enabled = false;
				}
			//例外の場合
			} catch (Exception ex) {
				// 例外メッセージ
				ExceptionMessage(ex);
			} finally {
				// カーソル通常に戻す
				SetCursorNormal();
			}
		}
	}
}
