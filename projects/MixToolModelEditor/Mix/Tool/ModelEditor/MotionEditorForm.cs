/*
 * Edits one Motion from a dockable WinForms panel: transport buttons and a timeline for the
 * playhead, boxes for loop range, speed and blend, root transform check boxes, and an output path
 * override. The Motion setter hands the object to SetControlsEnabled, which loads all controls
 * only when a different motion arrives. User edits flow back through the control handlers, which
 * write straight into mot. The host must call Poll repeatedly to keep the play image and the
 * timeline in step with playback. updateRTControlsEnabled mutes root transform writes while code
 * loads those boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
using Mix.Tool.Graphics;

namespace Mix.Tool.ModelEditor
{
	/// <summary>
	/// モーションエディタ
	/// </summary>
	public class MotionEditorForm:
		DockContent
	{
		/// <summary>
		/// モーションオブジェクト
		/// </summary>
		private Motion mot = null;

		/// <summary>
		/// フォームのコンテナ
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// メインコントロール
		/// </summary>
		private Timeline timeline;
		private Button btCtrlPlay;
		private Button btCtrlTop;
		private Button btCtrlLoop;
		private NumericUpDown nudCtrlTime;
		private Button btOutputFilePath;
		private Label lbOutputFilePath;
		private TextBox tbOutputFilePath;
		/// <summary>
		/// Holds the play and pause images under IK_PLAY and IK_PAUSE, added in the constructor;
		/// btCtrlPlay shows one of them through its ImageKey.
		/// </summary>
		private ImageList playImageList;
		/// <summary>
		/// Holds the loop and one-shot images under IK_LOOP and IK_ONSHOT; UpdateLoopButton picks
		/// one from mot.Loop.
		/// </summary>
		private ImageList loopImageList;
		/// <summary>
		/// Blend ratio box, 0..1 with two decimals; it and tbBlend mirror each other through their
		/// ValueChanged handlers.
		/// </summary>
		private NumericUpDown nudBlend;
		private TrackBar tbBlend;

		/// <summary>
		/// ルートノードのXZ平面移動値を自動算出するかのフラグ
		/// </summary>
		private CheckBox cbRTTranslationXZ;
		
		/// <summary>
		/// 表示する画像のキー名
		/// </summary>
		private const string IK_PLAY = "play";
		/// <summary>
		/// Poll compares btCtrlPlay.ImageKey against these keys to detect a button image that no
		/// longer matches the motion state.
		/// </summary>
		private const string IK_PAUSE = "stop";
		private const string IK_LOOP = "loop";
		private const string IK_ONSHOT = "onshot";
		/// <summary>
		/// Holds nudLoopStart and nudLoopEnd, so enabling or disabling the panel carries over to
		/// both boxes.
		/// </summary>
		private TableLayoutPanel tlpLoopRange;
		private NumericUpDown nudLoopEnd;
		private NumericUpDown nudLoopStart;

		/// <summary>
		/// ルートノードの回転を自動算出するかのフラグ
		/// </summary>
		private CheckBox cbRTRotation;

		/// <summary>
		/// 基本コントロールのセパレータ
		/// </summary>
		private Partition partBasic;

		/// <summary>
		/// ブレンド率名称ラベル
		/// </summary>
		private Label lbBlend;

		/// <summary>
		/// ルートトランスフォームコントロールのセパレータ
		/// </summary>
		private Partition partRootTransform;

		/// <summary>
		/// その他コントロールのセパレータ
		/// </summary>
		private Partition partOther;

		/// <summary>
		/// ループ範囲名称ラベル
		/// </summary>
		private Label lbLoopRange;

		/// <summary>
		/// ブレンド率の値域
		/// </summary>
		private const int TB_BLEND_MIN = 0;
		private const int TB_BLEND_MAX = 100;
		/// <summary>
		/// Also used as the zero Minimum of the time and loop range boxes in SetControlsEnabled.
		/// </summary>
		private const decimal NUD_BLEND_MIN = 0m;
		private const decimal NUD_BLEND_MAX = 1.0m;
		private Button btCtrlStop;

		/// <summary>
		/// ファイルパスオーバーライドを行うかフラグ
		/// </summary>
		private CheckBox cbOutputNoInclude;
		/// <summary>
		/// Holds nudBlend and tbBlend side by side.
		/// </summary>
		private TableLayoutPanel tlpBlend;

		/// <summary>
		/// モーションの再生速度
		/// </summary>
		private NumericUpDown nudSpeed;
		/// <summary>
		/// Maps to RootTransformFlags.TranslationY.
		/// </summary>
		private CheckBox cbRTTranslationY;

		/// <summary>
		/// 再生速度名称ラベル
		/// </summary>
		private Label lbSpeed;
		/// <summary>
		/// Holds nudSpeed.
		/// </summary>
		private TableLayoutPanel tlpSpeed;

		/// <summary>
		/// ルートトランスフォームコントロールの値更新を行うか
		/// </summary>
		private bool updateRTControlsEnabled = true;

		/// <summary>
		/// 標準のコンストラクタ
		/// </summary>
		public MotionEditorForm()
		{
			// コンポーネントの初期化処理
			InitializeComponent();

			// プレイ/ポーズのイメージリストをセットアップ
			playImageList.Images.Add(IK_PLAY,  Properties.Resources.MotionPlay);
			// These keys must match the ones UpdatePlayButton and UpdateLoopButton assign.
			playImageList.Images.Add(IK_PAUSE, Properties.Resources.MotionPause);

			// ループのイメージリスト
			loopImageList.Images.Add(IK_LOOP,   Properties.Resources.MotionLoop);
			loopImageList.Images.Add(IK_ONSHOT, Properties.Resources.MotionSingle);

			// プレイ/ポーズボタンにイメージをセット
			btCtrlPlay.ImageKey = IK_PLAY;

			// ループボタンにイメージをセット
			btCtrlLoop.ImageKey = IK_LOOP;

			// ブレンド率は範囲が0～1.0f
			nudBlend.Minimum = NUD_BLEND_MIN;
			// The box ranges 0..1 and the bar 0..100, a scale of 100 between them.
			nudBlend.Maximum = NUD_BLEND_MAX;
			tbBlend.Minimum = TB_BLEND_MIN;
			tbBlend.Maximum = TB_BLEND_MAX;

			// Everything stays disabled until a motion is assigned.
			SetControlsEnabled(false, false);
		}

		/// <summary>
		/// モーション
		/// </summary>
		public Motion Motion
		{
			// Only a setter exists; assigning null detaches the motion.
			set
			{
				// Compare before assigning so that only a different motion, including one set
				// after null, reloads the timeline, ranges and values; setting the same motion
				// again only refreshes enabled states and the root transform boxes.
				bool differ = (mot != value);
				mot = value;
				if (mot != null)
				{
					SetControlsEnabled(true, differ);
				}
				else
				{
					// Detaching disables the controls but leaves their last values on screen.
					SetControlsEnabled(false, false);
				}
			}
		}

		/// <summary>
		/// ポーリング
		/// </summary>
		public void Poll()
		{
			// An unassigned motion is skipped, so neither the button image nor the timeline
			// follows it until Assigned turns true. For example, the play image shown while the
			// motion reports Play means playback started elsewhere, and the button is switched to
			// the pause image.
			if (mot == null || !mot.Assigned)
				return;

			// モーションが再生中かどうか
			bool is_motion_play = (mot.State == MotionState.Play);

			// プレイ/ポーズボタンのイメージとモーションの状態が通常と異なっていたら
			// ボタンのイメージを既定のものにあわせておく
			if (btCtrlPlay.ImageKey == IK_PLAY && is_motion_play == true ||
				btCtrlPlay.ImageKey == IK_PAUSE && is_motion_play == false)
			{
				// ボタンを更新しておく
				UpdatePlayButton();
			}

			// 現在時刻を更新しておく
			if (timeline.CurrentTime != mot.Time)
			{
				// Written only on change, so a timeline already showing the motion time is left
				// alone.
				timeline.CurrentTime = mot.Time;
			}
		}

		/// <summary>
		/// タイムラインのCTMイベント
		/// </summary>
		/// <param name="e"></param>
		private void timeline_ChangeCurrentTime(Timeline.ChangeTimeEventArgs e)
		{
			// Unlike the loop range handlers, this one needs Assigned as well as a non-null
			// motion.
			if (mot == null || !mot.Assigned)
				return;

			// ユーザの操作起因の移動だったらモーションを止めておく
			if (e.Type == Timeline.ChangeTimeEventArgs.Types.Click)
			{
				// Only click-type changes move the motion; changes reported with other types are
				// only mirrored into the time box below.
				mot.Time = e.Time;

				// ユーザ操作時は一時停止状態に持っていく
				if (mot.State == MotionState.Play)
				{
					// A paused or stopped motion keeps its state; only Play becomes Pause, so
					// playback does not carry the time away from the clicked point.
					mot.Pause();
				}
			}

			// Only copy the time into the box when it lies in its range, because an out-of-range
			// Value throws.
			if (nudCtrlTime.Minimum <= mot.Time && nudCtrlTime.Maximum >= mot.Time)
			{
				// When the value differs, this raises nudCtrlTime_ValueChanged, which writes the
				// same time back into the timeline.
				nudCtrlTime.Value = Convert.ToDecimal(mot.Time);
			}
		}

		/// <summary>
		/// 再生/一時停止ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btCtrlPlay_Click(object sender, EventArgs e)
		{
			// The button's Enabled state also follows Assigned, set in SetControlsEnabled.
			if (mot == null || !mot.Assigned)
				return;

			// 再生中でなければ再生する
			if (mot.State != MotionState.Play)
			{
				// At the last frame, playing restarts from 0 instead of staying at the end.
				if (mot.LastTime == mot.Time)
				{
					mot.Time = 0;
				}

				mot.Play();
			}

			// 再生中であれば一時停止する
			else if (mot.State == MotionState.Play)
			{
				mot.Pause();
			}

			// ボタンを更新しておく
			UpdatePlayButton();
		}

		/// <summary>
		/// 停止ボタンがクリックされたら
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btCtrlStop_Click(object sender, EventArgs e)
		{
			// The play image and the stop button's Enabled state are left as they are here; Poll
			// refreshes them once the shown image no longer matches the state.
			mot.Stop();
		}

		/// <summary>
		/// 先頭ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btCtrlTop_Click(object sender, EventArgs e)
		{
			// Moves only the time and keeps the play state; the timeline catches up on the next
			// Poll.
			if (mot == null || !mot.Assigned)
				return;

			// 先頭に戻す
			mot.Time = 0;
		}

		/// <summary>
		/// ループボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btCtrlLoop_Click(object sender, EventArgs e)
		{
			// Loop is toggled on the motion first, so UpdateLoopButton reads the new value.
			if (mot == null || !mot.Assigned)
				return;

			// ループ状態を切り替える
			mot.Loop = !mot.Loop;

			// ボタンを更新しておく
			UpdateLoopButton();
		}

		/// <summary>
		/// 時刻直接入力KEYDOWNイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void nudCtrlTime_KeyDown(object sender, KeyEventArgs e)
		{
			// Any key press stops the motion before the typed value is applied, so a running
			// motion does not keep moving the time while a value is being entered.
			if (mot == null || !mot.Assigned)
				return;

			// 時刻指定で再生が動くのは混乱するので止めておく
			mot.Stop();
		}

		/// <summary>
		/// 現在時刻表示を直接編集した時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void nudCtrlTime_ValueChanged(object sender, EventArgs e)
		{
			// Convert.ToInt32 rounds the decimal to the nearest integer; mot.Time is not written
			// here directly.
			timeline.CurrentTime = Convert.ToInt32(nudCtrlTime.Value);
		}

		/// <summary>
		/// 再生速度が変更されたイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void nudSpeed_ValueChanged(object sender, EventArgs e)
		{
			if (mot != null)
			{
				// The decimal passes through double to float; Assigned is not required, so the
				// speed can be set before the motion is assigned.
				mot.Speed = (float)Convert.ToDouble(nudSpeed.Value);
			}
		}

		/// <summary>
		/// ループ範囲の開始が変更された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void nudLoopStart_ValueChanged(object sender, EventArgs e)
		{
			// Only null is checked, so the loop range stays editable before Assigned.
			if (mot == null)
				return;

			// The value is sent to the motion and read back, so the box and the timeline show what
			// the motion holds; setting an equal value does not raise ValueChanged again, so this
			// does not loop.
			mot.LoopStartTime = Convert.ToInt32(nudLoopStart.Value);
			nudLoopStart.Value = Convert.ToDecimal(mot.LoopStartTime);
			// The timeline draws its loop start marker from the value the motion kept.
			timeline.LoopStartTime = mot.LoopStartTime;
		}

		/// <summary>
		/// ループ範囲の終端が変更された
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void nudLoopEnd_ValueChanged(object sender, EventArgs e)
		{
			if (mot == null)
				return;

			mot.LoopEndTime = Convert.ToInt32(nudLoopEnd.Value);
			nudLoopEnd.Value = Convert.ToDecimal(mot.LoopEndTime);
			// Follows the same write, read-back and timeline order as the loop start handler.
			timeline.LoopEndTime = mot.LoopEndTime;
		}

		/// <summary>
		/// ルートトランスフォーム - 回転自動算出
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbRTRotation_CheckedChanged(object sender, EventArgs e)
		{
			// Each box change rebuilds the whole flag set rather than toggling a single bit.
			UpdateRootTransformFlags();
		}

		/// <summary>
		/// ルートトランスフォーム - モデル進行方向X軸自動算出
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbRTDirectionX_CheckedChanged(object sender, EventArgs e)
		{
			UpdateRootTransformFlags();
		}

		/// <summary>
		/// ルートトランスフォーム - モデル進行方向Y軸自動算出
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbRTDirectionY_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// ルートトランスフォーム - モデル進行方向Z軸自動算出
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbRTDirectionZ_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// ルートトランスフォーム - XZ平面移動値自動算出
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbRTTranslationXZ_CheckedChanged(object sender, EventArgs e)
		{
			UpdateRootTransformFlags();
		}

		/// <summary>
		/// ルートトランスフォーム - Y軸移動値自動算出
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbRTTranslationY_CheckedChanged(object sender, EventArgs e)
		{
			UpdateRootTransformFlags();
		}

		/// <summary>
		/// ブレンド率コントローラが変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbBlend_ValueChanged(object sender, EventArgs e)
		{
			// The bar holds whole percents 0..100 and the box 0..1, e.g. 37 becomes 0.37; the
			// clamp keeps the box from throwing.
			decimal value = Convert.ToDecimal(tbBlend.Value / 100.0f);

			// 丸めこみ
			if (NUD_BLEND_MIN > value)
				value = NUD_BLEND_MIN;
			else if (NUD_BLEND_MAX < value)
				value = NUD_BLEND_MAX;

			// This raises nudBlend_ValueChanged, which sets the bar back to the same value; the
			// bar raises no event for an unchanged value, so the pair settles.
			nudBlend.Value = value;
		}

		/// <summary>
		/// ブレンド率入力ボックスが変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void nudBlend_ValueChanged(object sender, EventArgs e)
		{
			if (mot == null)
				return;

			float	value = (float)nudBlend.Value;
			// The cast truncates toward zero, so the bar shows the ratio as a whole percent while
			// the motion receives the unclamped float.
			int		ctrl_value = (int)(value * 100.0f);

			// 丸めこみ
			if (tbBlend.Minimum > ctrl_value)
				ctrl_value = tbBlend.Minimum;
			else if (tbBlend.Maximum < ctrl_value)
				ctrl_value = tbBlend.Maximum;

			// Example: a box value of 0.5 gives ctrl_value 50; the motion receives 0.5 and the bar
			// moves to 50.
			mot.BlendRatio = value;
			tbBlend.Value  = ctrl_value;
		}

		/// <summary>
		/// 個別出力指定のチェックボックスが変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbOutputNoInclude_CheckedChanged(object sender, EventArgs e)
		{
			// Only null is checked here; the box itself is enabled only for an assigned motion.
			if (mot != null)
			{
				// The box means "not included in the model", so it is the inverse of mot.Default.
				mot.Default = !cbOutputNoInclude.Checked;

				// Re-reads mot.Default, so the path controls' Enabled state and the box agree with
				// what the motion holds.
				UpdateOutputControls();
			}
		}

		/// <summary>
		/// ファイルパスボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btOutputFilePath_Click(object sender, EventArgs e)
		{
			// The using block disposes the dialog once it closes.
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				// 今設定されているファイルパスが妥当なら、それをダイアログのデフォルトとする
				if (tbOutputFilePath.Text.Length > 0)
				{
					try
					{
						// GetDirectoryName throws on a path it cannot parse; the dialog then
						// starts at the path root.
						dlg.InitialDirectory = Path.GetDirectoryName(tbOutputFilePath.Text);
					}
					catch
					{
						dlg.InitialDirectory = Path.GetPathRoot(tbOutputFilePath.Text);
					}
					dlg.FileName = Path.GetFileName(tbOutputFilePath.Text);
				}
				else
				{
					// An empty InitialDirectory leaves the choice of start folder to the dialog.
					dlg.InitialDirectory = "";
					// With no path set, suggest the motion name plus the motion file extension.
					dlg.FileName = mot.Name + Properties.Resources.FILE_EXT_MOT;
				}

				dlg.Filter = Properties.Resources.FILE_FILTER_MOT;
				// FilterIndex is 1-based; 1 selects the first filter entry.
				dlg.FilterIndex = 1;

				// Cancelling leaves both the box and the motion's save path unchanged.
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// ファイルパステキストボックスにオーバーライド指定を入力しておく
					tbOutputFilePath.Text = dlg.FileName;

					// モーションにもオーバーライドファイルパスを設定しておく
					mot.SaveFilePath = dlg.FileName;
				}
			}
		}

		/// <summary>
		/// コントロールの使用可能設定
		/// </summary>
		/// <param name="state"></param>
		/// <param name="differ"></param>
		private void SetControlsEnabled(bool state, bool differ)
		{
			// 有効化する場合はモーションの内容を反映する
			if (state)
			{
				// State true is only passed when mot is non-null.
				this.Text = Properties.Resources.TITLE_MOTION_EDITOR + " (" + mot.Name + ")";

				decimal loop_start;
				decimal loop_end;

				// differ is false when the same motion is set again, so nothing in this block runs
				// and values edited in the boxes are not reloaded from the motion.
				if (differ)
				{
					loop_start = Convert.ToDecimal(mot.LoopStartTime);
					loop_end = Convert.ToDecimal(mot.LoopEndTime);

					// タイムラインを更新しておく
					timeline.LastTime = mot.LastTime;
					// LastTime is set first, so the timeline already has the motion's length when
					// the current time and loop points arrive.
					timeline.CurrentTime = mot.Time;
					timeline.LoopStartTime = mot.LoopStartTime;
					timeline.LoopEndTime = mot.LoopEndTime;
					timeline.CenteringCurrentTime();

					// プレイ/ポーズボタンを更新しておく
					UpdatePlayButton();

					// ループボタン更新しておく
					UpdateLoopButton();

					// 現在時刻
					nudCtrlTime.Minimum = NUD_BLEND_MIN;
					// Limits are set before the value, since assigning a NumericUpDown value
					// outside Minimum..Maximum throws.
					nudCtrlTime.Maximum = mot.LastTime;
					nudCtrlTime.Value = mot.Time;

					// 再生速度
					nudSpeed.Value = Convert.ToDecimal(mot.Speed);

					// 基本パートの有効化
					partBasic.Enabled = true;

					// ループ範囲の有効化
					lbLoopRange.Enabled = true;
					tlpLoopRange.Enabled = true;
					nudLoopStart.Minimum = NUD_BLEND_MIN;
					nudLoopStart.Maximum = mot.LastTime;
					nudLoopEnd.Minimum = NUD_BLEND_MIN;
					nudLoopEnd.Maximum = mot.LastTime;
					// loop_start and loop_end were read before the Maximum changes above, because
					// lowering a Maximum can clamp the box's old value and raise ValueChanged,
					// which would write that clamped value into the new motion.
					nudLoopStart.Value = loop_start;
					nudLoopEnd.Value = loop_end;

					// 再生速度の有効化
					lbSpeed.Enabled = true;
					tlpSpeed.Enabled = true;
					nudSpeed.Value = Convert.ToDecimal(mot.Speed);

					// ブレンドの有効化
					lbBlend.Enabled = true;
					tlpBlend.Enabled = true;
					// When the value differs, this raises nudBlend_ValueChanged, which writes the
					// same ratio back to the motion and moves tbBlend to match.
					nudBlend.Value = Convert.ToDecimal(mot.BlendRatio);

					// その他コントロールのセパレータを有効化
					partOther.Enabled = true;

					// UpdateOutputControls also sets cbOutputNoInclude, and its handler writes
					// !Checked into mot.Default; that equals the value just read, so the motion
					// ends up unchanged.
					UpdateOutputControls();
				}

				// Timeline and transport buttons follow Assigned; the loop, speed, blend and root
				// transform settings stay editable without it.
				timeline.Enabled = mot.Assigned;

				btCtrlPlay.Enabled = mot.Assigned;
				btCtrlStop.Enabled = mot.Assigned;
				btCtrlTop.Enabled = mot.Assigned;
				btCtrlLoop.Enabled = mot.Assigned;
				nudCtrlTime.Enabled = mot.Assigned;

				// ルートトランスフォームフラグを展開
				RootTransformFlags rt_flags = mot.RootTransform;

				// ルートトランスフォームコントロールを初期化
				BeginInitRootTransformControls();
				// Without the Begin/End guard, each Checked assignment would call
				// UpdateRootTransformFlags and write back a set built from boxes not yet loaded.
				// For example, after Rotation is set, the XZ and Y boxes would still hold the
				// previous motion's values.
				cbRTRotation.Checked = ((rt_flags & RootTransformFlags.Rotation) == RootTransformFlags.Rotation);
				cbRTTranslationXZ.Checked = ((rt_flags & RootTransformFlags.TranslationXZ) == RootTransformFlags.TranslationXZ);
				cbRTTranslationY.Checked = ((rt_flags & RootTransformFlags.TranslationY) == RootTransformFlags.TranslationY);
				EndInitRootTransformControls();


				// These are enabled on every call with a motion, unlike the sections handled
				// inside the differ block.
				partRootTransform.Enabled = true;
				cbRTRotation.Enabled = true;
				cbRTTranslationXZ.Enabled = true;
				cbRTTranslationY.Enabled = true;


				cbOutputNoInclude.Enabled = mot.Assigned;
			}
			// 無効化する場合はモーションエディタ、及びコントロールに設定されている値をそのままにしておく
			else
			{
				this.Text = Properties.Resources.TITLE_MOTION_EDITOR;

				// Only enabled states change; the controls keep their values. The sections enabled
				// inside the differ branch come back only when a different motion is set.
				foreach (Control ctrl in this.Controls)
				{
					// Only the form's direct children are touched; controls inside the table
					// panels follow their panel's Enabled state.
					ctrl.Enabled = state;
				}
			}
		}

		/// <summary>
		/// プレイ/ポーズボタンの状態表示を更新する
		/// </summary>
		private void UpdatePlayButton()
		{
			// Every caller runs after a null check or with mot just set, so mot is non-null here.
			// Pause and Stop share the play image, and any other state leaves the image as it was.
			switch (mot.State)
			{
			// 再生中はポーズボタンを表示
			case MotionState.Play:
				btCtrlPlay.ImageKey = IK_PAUSE;
				break;

			// 一時停止中、停止中はプレイボタンを表示
			case MotionState.Pause:
			case MotionState.Stop:
				btCtrlPlay.ImageKey = IK_PLAY;
				break;
			}

			// 停止中はストップボタンを押せないようにしておく
			btCtrlStop.Enabled = mot.State != MotionState.Stop;
		}

		/// <summary>
		/// ループボタンの状態表示を更新する
		/// </summary>
		private void UpdateLoopButton()
		{
			// Called after a loop toggle and when a different motion is loaded.
			btCtrlLoop.ImageKey = mot.Loop ? IK_LOOP : IK_ONSHOT;
		}

		/// <summary>
		/// ルートトランスフォーム表示を更新
		/// </summary>
		private void BeginInitRootTransformControls()
		{
			// While this is false, UpdateRootTransformFlags returns at once, so CheckedChanged
			// raised by code does not write flags into the motion.
			updateRTControlsEnabled = false;
		}

		/// <summary>
		/// ルートトランスフォーム表示を更新
		/// </summary>
		private void EndInitRootTransformControls()
		{
			// Must follow every BeginInitRootTransformControls; if it is left false, box clicks no
			// longer reach the motion.
			updateRTControlsEnabled = true;
		}

		/// <summary>
		/// ルートトランスフォームフラグの値を更新
		/// </summary>
		private void UpdateRootTransformFlags()
		{
			// 初期化中までフラグを影響させちゃダメ
			if (updateRTControlsEnabled == false)
				return;

			// The whole value is rebuilt from the three boxes, so any flag bit no box represents
			// is cleared on every change.
			RootTransformFlags rt_flags = 0;

			if (cbRTRotation.Checked)
			{
				rt_flags |= RootTransformFlags.Rotation;
			}

			if (cbRTTranslationXZ.Checked)
			{
				rt_flags |= RootTransformFlags.TranslationXZ;
			}

			if (cbRTTranslationY.Checked)
			{
				rt_flags |= RootTransformFlags.TranslationY;
			}

			// Example: with Rotation and Y checked and XZ clear, the motion receives Rotation |
			// TranslationY.
			mot.RootTransform = rt_flags;
		}

		/// <summary>
		/// 出力系のコントロールを更新
		/// </summary>
		private void UpdateOutputControls()
		{
			// Default false means the motion is not included in the model, which enables the path
			// label, box and button.
			bool is_override = !mot.Default;
			lbOutputFilePath.Enabled = is_override;
			tbOutputFilePath.Enabled = is_override;
			btOutputFilePath.Enabled = is_override;

			// This equals the box's current state after a user change, so CheckedChanged is not
			// raised again.
			cbOutputNoInclude.Checked = is_override;
			// The path box is ReadOnly, so its text changes only here and after the save dialog.
			tbOutputFilePath.Text = mot.SaveFilePath;
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップする
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// The components container, which owns both image lists, is disposed only when
			// disposing is true.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base class disposes the form itself and its child controls.
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.timeline = new Mix.Tool.Timeline();
            this.btCtrlPlay = new System.Windows.Forms.Button();
            this.playImageList = new System.Windows.Forms.ImageList(this.components);
            this.btCtrlTop = new System.Windows.Forms.Button();
            this.btCtrlLoop = new System.Windows.Forms.Button();
            this.loopImageList = new System.Windows.Forms.ImageList(this.components);
            this.nudCtrlTime = new System.Windows.Forms.NumericUpDown();
            this.btOutputFilePath = new System.Windows.Forms.Button();
            this.lbOutputFilePath = new System.Windows.Forms.Label();
            this.tbOutputFilePath = new System.Windows.Forms.TextBox();
            this.tlpLoopRange = new System.Windows.Forms.TableLayoutPanel();
            this.nudLoopEnd = new System.Windows.Forms.NumericUpDown();
            this.nudLoopStart = new System.Windows.Forms.NumericUpDown();
            this.nudBlend = new System.Windows.Forms.NumericUpDown();
            this.tbBlend = new System.Windows.Forms.TrackBar();
            this.cbRTTranslationXZ = new System.Windows.Forms.CheckBox();
            this.cbRTRotation = new System.Windows.Forms.CheckBox();
            this.partBasic = new Mix.Tool.Partition();
            this.lbBlend = new System.Windows.Forms.Label();
            this.partRootTransform = new Mix.Tool.Partition();
            this.partOther = new Mix.Tool.Partition();
            this.lbLoopRange = new System.Windows.Forms.Label();
            this.btCtrlStop = new System.Windows.Forms.Button();
            this.cbOutputNoInclude = new System.Windows.Forms.CheckBox();
            this.tlpBlend = new System.Windows.Forms.TableLayoutPanel();
            this.nudSpeed = new System.Windows.Forms.NumericUpDown();
            this.cbRTTranslationY = new System.Windows.Forms.CheckBox();
            this.lbSpeed = new System.Windows.Forms.Label();
            this.tlpSpeed = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.nudCtrlTime)).BeginInit();
            this.tlpLoopRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoopEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoopStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBlend)).BeginInit();
            this.tlpBlend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).BeginInit();
            this.tlpSpeed.SuspendLayout();
            this.SuspendLayout();
            // 
            // timeline
            // 
            this.timeline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timeline.BroadLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.timeline.CurrentTime = 0;
            this.timeline.DisplayStartTime = 0;
            this.timeline.DisplayTimeCount = 300;
            this.timeline.FollowCurrentTime = true;
            this.timeline.LastTime = 1000;
            this.timeline.Location = new System.Drawing.Point(12, 12);
            this.timeline.LoopEndLineColor = System.Drawing.Color.Blue;
            this.timeline.LoopEndTime = 1000;
            this.timeline.LoopStartLineColor = System.Drawing.Color.Red;
            this.timeline.LoopStartTime = 0;
            this.timeline.Name = "timeline";
            this.timeline.NarrowLineColor = System.Drawing.SystemColors.ControlDark;
            this.timeline.SelectedLineColor = System.Drawing.Color.SpringGreen;
            this.timeline.Size = new System.Drawing.Size(310, 52);
            this.timeline.TabIndex = 0;
            this.timeline.Text = "timeline";
            this.timeline.TimeLineInterval = 3;
            this.timeline.ChangeCurrentTime += new Mix.Tool.Timeline.ChangeTimeEventHandler(this.timeline_ChangeCurrentTime);
            // 
            // btCtrlPlay
            // 
            this.btCtrlPlay.ImageList = this.playImageList;
            this.btCtrlPlay.Location = new System.Drawing.Point(15, 68);
            this.btCtrlPlay.Margin = new System.Windows.Forms.Padding(1);
            this.btCtrlPlay.Name = "btCtrlPlay";
            this.btCtrlPlay.Size = new System.Drawing.Size(24, 24);
            this.btCtrlPlay.TabIndex = 0;
            this.btCtrlPlay.UseVisualStyleBackColor = true;
            this.btCtrlPlay.Click += new System.EventHandler(this.btCtrlPlay_Click);
            // 
            // playImageList
            // 
            this.playImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.playImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.playImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btCtrlTop
            // 
            this.btCtrlTop.BackgroundImage = global::Mix.Tool.ModelEditor.Properties.Resources.MotionSeekTop;
            this.btCtrlTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btCtrlTop.Location = new System.Drawing.Point(67, 68);
            this.btCtrlTop.Margin = new System.Windows.Forms.Padding(1);
            this.btCtrlTop.Name = "btCtrlTop";
            this.btCtrlTop.Size = new System.Drawing.Size(24, 24);
            this.btCtrlTop.TabIndex = 2;
            this.btCtrlTop.UseVisualStyleBackColor = true;
            this.btCtrlTop.Click += new System.EventHandler(this.btCtrlTop_Click);
            // 
            // btCtrlLoop
            // 
            this.btCtrlLoop.ImageList = this.loopImageList;
            this.btCtrlLoop.Location = new System.Drawing.Point(93, 68);
            this.btCtrlLoop.Margin = new System.Windows.Forms.Padding(1);
            this.btCtrlLoop.Name = "btCtrlLoop";
            this.btCtrlLoop.Size = new System.Drawing.Size(24, 24);
            this.btCtrlLoop.TabIndex = 3;
            this.btCtrlLoop.UseVisualStyleBackColor = true;
            this.btCtrlLoop.Click += new System.EventHandler(this.btCtrlLoop_Click);
            // 
            // loopImageList
            // 
            this.loopImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.loopImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.loopImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // nudCtrlTime
            // 
            this.nudCtrlTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudCtrlTime.Location = new System.Drawing.Point(244, 72);
            this.nudCtrlTime.Name = "nudCtrlTime";
            this.nudCtrlTime.Size = new System.Drawing.Size(75, 19);
            this.nudCtrlTime.TabIndex = 4;
            this.nudCtrlTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudCtrlTime.ValueChanged += new System.EventHandler(this.nudCtrlTime_ValueChanged);
            this.nudCtrlTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCtrlTime_KeyDown);
            // 
            // btOutputFilePath
            // 
            this.btOutputFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOutputFilePath.Image = global::Mix.Tool.ModelEditor.Properties.Resources.File;
            this.btOutputFilePath.Location = new System.Drawing.Point(299, 334);
            this.btOutputFilePath.Margin = new System.Windows.Forms.Padding(1);
            this.btOutputFilePath.Name = "btOutputFilePath";
            this.btOutputFilePath.Size = new System.Drawing.Size(19, 19);
            this.btOutputFilePath.TabIndex = 15;
            this.btOutputFilePath.UseVisualStyleBackColor = true;
            this.btOutputFilePath.Click += new System.EventHandler(this.btOutputFilePath_Click);
            // 
            // lbOutputFilePath
            // 
            this.lbOutputFilePath.AutoSize = true;
            this.lbOutputFilePath.Location = new System.Drawing.Point(32, 337);
            this.lbOutputFilePath.Name = "lbOutputFilePath";
            this.lbOutputFilePath.Size = new System.Drawing.Size(64, 12);
            this.lbOutputFilePath.TabIndex = 13;
            this.lbOutputFilePath.Text = "ファイルパス :";
            // 
            // tbOutputFilePath
            // 
            this.tbOutputFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbOutputFilePath.Location = new System.Drawing.Point(102, 334);
            this.tbOutputFilePath.Name = "tbOutputFilePath";
            this.tbOutputFilePath.ReadOnly = true;
            this.tbOutputFilePath.Size = new System.Drawing.Size(193, 19);
            this.tbOutputFilePath.TabIndex = 14;
            // 
            // tlpLoopRange
            // 
            this.tlpLoopRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLoopRange.ColumnCount = 3;
            this.tlpLoopRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tlpLoopRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tlpLoopRange.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36F));
            this.tlpLoopRange.Controls.Add(this.nudLoopEnd, 1, 0);
            this.tlpLoopRange.Controls.Add(this.nudLoopStart, 0, 0);
            this.tlpLoopRange.Location = new System.Drawing.Point(67, 115);
            this.tlpLoopRange.Name = "tlpLoopRange";
            this.tlpLoopRange.RowCount = 1;
            this.tlpLoopRange.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLoopRange.Size = new System.Drawing.Size(255, 25);
            this.tlpLoopRange.TabIndex = 4;
            // 
            // nudLoopEnd
            // 
            this.nudLoopEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudLoopEnd.Location = new System.Drawing.Point(84, 3);
            this.nudLoopEnd.Name = "nudLoopEnd";
            this.nudLoopEnd.Size = new System.Drawing.Size(75, 19);
            this.nudLoopEnd.TabIndex = 1;
            this.nudLoopEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudLoopEnd.ValueChanged += new System.EventHandler(this.nudLoopEnd_ValueChanged);
            // 
            // nudLoopStart
            // 
            this.nudLoopStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudLoopStart.Location = new System.Drawing.Point(3, 3);
            this.nudLoopStart.Name = "nudLoopStart";
            this.nudLoopStart.Size = new System.Drawing.Size(75, 19);
            this.nudLoopStart.TabIndex = 0;
            this.nudLoopStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudLoopStart.ValueChanged += new System.EventHandler(this.nudLoopStart_ValueChanged);
            // 
            // nudBlend
            // 
            this.nudBlend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudBlend.DecimalPlaces = 2;
            this.nudBlend.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudBlend.Location = new System.Drawing.Point(3, 5);
            this.nudBlend.Name = "nudBlend";
            this.nudBlend.Size = new System.Drawing.Size(75, 19);
            this.nudBlend.TabIndex = 0;
            this.nudBlend.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudBlend.ValueChanged += new System.EventHandler(this.nudBlend_ValueChanged);
            // 
            // tbBlend
            // 
            this.tbBlend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBlend.AutoSize = false;
            this.tbBlend.LargeChange = 1;
            this.tbBlend.Location = new System.Drawing.Point(84, 3);
            this.tbBlend.Name = "tbBlend";
            this.tbBlend.Size = new System.Drawing.Size(168, 23);
            this.tbBlend.TabIndex = 1;
            this.tbBlend.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbBlend.ValueChanged += new System.EventHandler(this.tbBlend_ValueChanged);
            // 
            // cbRTTranslationXZ
            // 
            this.cbRTTranslationXZ.AutoSize = true;
            this.cbRTTranslationXZ.Location = new System.Drawing.Point(15, 246);
            this.cbRTTranslationXZ.Name = "cbRTTranslationXZ";
            this.cbRTTranslationXZ.Size = new System.Drawing.Size(70, 16);
            this.cbRTTranslationXZ.TabIndex = 9;
            this.cbRTTranslationXZ.Text = "移動(XZ)";
            this.cbRTTranslationXZ.UseVisualStyleBackColor = true;
            this.cbRTTranslationXZ.CheckedChanged += new System.EventHandler(this.cbRTTranslationXZ_CheckedChanged);
            // 
            // cbRTRotation
            // 
            this.cbRTRotation.AutoSize = true;
            this.cbRTRotation.Location = new System.Drawing.Point(15, 224);
            this.cbRTRotation.Name = "cbRTRotation";
            this.cbRTRotation.Size = new System.Drawing.Size(48, 16);
            this.cbRTRotation.TabIndex = 8;
            this.cbRTRotation.Text = "回転";
            this.cbRTRotation.UseVisualStyleBackColor = true;
            this.cbRTRotation.CheckedChanged += new System.EventHandler(this.cbRTRotation_CheckedChanged);
            // 
            // partBasic
            // 
            this.partBasic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partBasic.Location = new System.Drawing.Point(5, 96);
            this.partBasic.Name = "partBasic";
            this.partBasic.Size = new System.Drawing.Size(324, 16);
            this.partBasic.TabIndex = 2;
            this.partBasic.Text = "基本";
            // 
            // lbBlend
            // 
            this.lbBlend.AutoSize = true;
            this.lbBlend.Location = new System.Drawing.Point(12, 174);
            this.lbBlend.Name = "lbBlend";
            this.lbBlend.Size = new System.Drawing.Size(47, 12);
            this.lbBlend.TabIndex = 5;
            this.lbBlend.Text = "ブレンド :";
            // 
            // partRootTransform
            // 
            this.partRootTransform.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partRootTransform.Location = new System.Drawing.Point(5, 202);
            this.partRootTransform.Name = "partRootTransform";
            this.partRootTransform.Size = new System.Drawing.Size(324, 16);
            this.partRootTransform.TabIndex = 7;
            this.partRootTransform.Text = "ルートトランスフォーム";
            // 
            // partOther
            // 
            this.partOther.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.partOther.Location = new System.Drawing.Point(5, 290);
            this.partOther.Name = "partOther";
            this.partOther.Size = new System.Drawing.Size(324, 16);
            this.partOther.TabIndex = 11;
            this.partOther.Text = "その他";
            // 
            // lbLoopRange
            // 
            this.lbLoopRange.AutoSize = true;
            this.lbLoopRange.Location = new System.Drawing.Point(13, 121);
            this.lbLoopRange.Name = "lbLoopRange";
            this.lbLoopRange.Size = new System.Drawing.Size(40, 12);
            this.lbLoopRange.TabIndex = 3;
            this.lbLoopRange.Text = "ループ :";
            // 
            // btCtrlStop
            // 
            this.btCtrlStop.BackgroundImage = global::Mix.Tool.ModelEditor.Properties.Resources.MotionStop;
            this.btCtrlStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btCtrlStop.Location = new System.Drawing.Point(41, 68);
            this.btCtrlStop.Margin = new System.Windows.Forms.Padding(1);
            this.btCtrlStop.Name = "btCtrlStop";
            this.btCtrlStop.Size = new System.Drawing.Size(24, 24);
            this.btCtrlStop.TabIndex = 1;
            this.btCtrlStop.UseVisualStyleBackColor = true;
            this.btCtrlStop.Click += new System.EventHandler(this.btCtrlStop_Click);
            // 
            // cbOutputNoInclude
            // 
            this.cbOutputNoInclude.AutoSize = true;
            this.cbOutputNoInclude.Location = new System.Drawing.Point(15, 312);
            this.cbOutputNoInclude.Name = "cbOutputNoInclude";
            this.cbOutputNoInclude.Size = new System.Drawing.Size(115, 16);
            this.cbOutputNoInclude.TabIndex = 12;
            this.cbOutputNoInclude.Text = "モデルに内包しない";
            this.cbOutputNoInclude.UseVisualStyleBackColor = true;
            this.cbOutputNoInclude.CheckedChanged += new System.EventHandler(this.cbOutputNoInclude_CheckedChanged);
            // 
            // tlpBlend
            // 
            this.tlpBlend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpBlend.ColumnCount = 2;
            this.tlpBlend.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tlpBlend.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68F));
            this.tlpBlend.Controls.Add(this.tbBlend, 1, 0);
            this.tlpBlend.Controls.Add(this.nudBlend, 0, 0);
            this.tlpBlend.Location = new System.Drawing.Point(67, 167);
            this.tlpBlend.Name = "tlpBlend";
            this.tlpBlend.RowCount = 1;
            this.tlpBlend.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBlend.Size = new System.Drawing.Size(255, 29);
            this.tlpBlend.TabIndex = 6;
            // 
            // nudSpeed
            // 
            this.nudSpeed.DecimalPlaces = 2;
            this.nudSpeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudSpeed.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudSpeed.Location = new System.Drawing.Point(3, 3);
            this.nudSpeed.Name = "nudSpeed";
            this.nudSpeed.Size = new System.Drawing.Size(75, 19);
            this.nudSpeed.TabIndex = 0;
            this.nudSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudSpeed.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.nudSpeed.ValueChanged += new System.EventHandler(this.nudSpeed_ValueChanged);
            // 
            // cbRTTranslationY
            // 
            this.cbRTTranslationY.AutoSize = true;
            this.cbRTTranslationY.Location = new System.Drawing.Point(15, 268);
            this.cbRTTranslationY.Name = "cbRTTranslationY";
            this.cbRTTranslationY.Size = new System.Drawing.Size(63, 16);
            this.cbRTTranslationY.TabIndex = 10;
            this.cbRTTranslationY.Text = "移動(Y)";
            this.cbRTTranslationY.UseVisualStyleBackColor = true;
            this.cbRTTranslationY.CheckedChanged += new System.EventHandler(this.cbRTTranslationY_CheckedChanged);
            // 
            // lbSpeed
            // 
            this.lbSpeed.AutoSize = true;
            this.lbSpeed.Location = new System.Drawing.Point(12, 148);
            this.lbSpeed.Name = "lbSpeed";
            this.lbSpeed.Size = new System.Drawing.Size(48, 12);
            this.lbSpeed.TabIndex = 16;
            this.lbSpeed.Text = "スピード :";
            // 
            // tlpSpeed
            // 
            this.tlpSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSpeed.ColumnCount = 3;
            this.tlpSpeed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tlpSpeed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32F));
            this.tlpSpeed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36F));
            this.tlpSpeed.Controls.Add(this.nudSpeed, 0, 0);
            this.tlpSpeed.Location = new System.Drawing.Point(67, 143);
            this.tlpSpeed.Name = "tlpSpeed";
            this.tlpSpeed.RowCount = 1;
            this.tlpSpeed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSpeed.Size = new System.Drawing.Size(255, 25);
            this.tlpSpeed.TabIndex = 17;
            // 
            // MotionEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(334, 373);
            this.Controls.Add(this.btCtrlPlay);
            this.Controls.Add(this.nudCtrlTime);
            this.Controls.Add(this.tlpSpeed);
            this.Controls.Add(this.btCtrlTop);
            this.Controls.Add(this.lbSpeed);
            this.Controls.Add(this.btCtrlLoop);
            this.Controls.Add(this.cbRTTranslationY);
            this.Controls.Add(this.btCtrlStop);
            this.Controls.Add(this.tlpBlend);
            this.Controls.Add(this.cbOutputNoInclude);
            this.Controls.Add(this.lbLoopRange);
            this.Controls.Add(this.partOther);
            this.Controls.Add(this.tbOutputFilePath);
            this.Controls.Add(this.btOutputFilePath);
            this.Controls.Add(this.lbOutputFilePath);
            this.Controls.Add(this.partRootTransform);
            this.Controls.Add(this.lbBlend);
            this.Controls.Add(this.partBasic);
            this.Controls.Add(this.cbRTRotation);
            this.Controls.Add(this.tlpLoopRange);
            this.Controls.Add(this.cbRTTranslationXZ);
            this.Controls.Add(this.timeline);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximumSize = new System.Drawing.Size(1600, 1200);
            this.MinimumSize = new System.Drawing.Size(256, 256);
            this.Name = "MotionEditorForm";
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Float;
            this.Text = "モーション エディタ";
            ((System.ComponentModel.ISupportInitialize)(this.nudCtrlTime)).EndInit();
            this.tlpLoopRange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudLoopEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLoopStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBlend)).EndInit();
            this.tlpBlend.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudSpeed)).EndInit();
            this.tlpSpeed.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
