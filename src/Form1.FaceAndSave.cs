/*
 * Drives the tape editor's per-face controls, its sheet preview and its binary save. The design
 * keeps one record per face and one for the whole tape. allData holds the single-colour face, and
 * overData and underData hold the upper and lower bands of a two-tone tape. tapeData covers the
 * whole tape, and its paintSelect is 0 for one colour and 1 to 3 for the three two-tone splits.
 * Changing the face combo loads the chosen record back into the controls and recomputes the face
 * corners, while the pattern and gradient click handlers flip that record's patternEnabled and
 * gradeEnabled, clearing the other flag when they set one. DrawButton_Click stacks copies of the
 * tape strip into a preview, and SaveData writes tapeData followed by the three face records in a
 * fixed order.
 */
namespace MaskingTape
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using System.Drawing.Drawing2D;
	using System.Drawing.Printing;
	using System.Drawing.Imaging;

	public partial class Form1 : Form
	{
		/// <summary>
		/// Runs when the face combo changes: index 0 maps to allData, 1 to overData and 2 to
		/// underData. The switch sets faceNo and faceValue, moves the size bar to that face's
		/// pattSize, and enables or disables the caption controls from TstrEnabled. The blocks
		/// after the switch redo pattern selection, corner points and caption text, but only when
		/// paintSelect agrees with the index: 0 for index 0, above 0 for indexes 1 and 2.
		/// </summary>
		private void FaceCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			switch (faceCombo.SelectedIndex)
			{
				case 0: // 表面を選択
					this.faceNo = Face.All;
					this.faceValue = this.faceCombo.SelectedIndex;
					this.TrackBarFromPattSize(this.allData.pattSize); // 大きさバーにこの面の大きさ
					// A disabled caption is shown as deleted, with its stored text left visible in
					// the greyed box, and the eleven caption styling controls are turned off. The
					// else branch turns the same eleven back on and leaves textBox.Text untouched.
					if (!this.allData.TstrEnabled)
					{
						this.strDeleteCheckBox.Checked = true; // 挿入文字無効Check表示
						this.textBox.Text = this.allData.TStr; // 記憶文字表示

						// 入力文字のインプット系の使用禁止(赤字)
						this.textBox.Enabled = false;
						this.fontSetButton.Enabled = false;
						this.frameCheckBox.Enabled = false;
						this.frameColorButton.Enabled = false;
						this.shadowCheckBox.Enabled = false;
						this.shdowColorButton.Enabled = false;
						this.shadowNumeric.Enabled = false;
						this.strGradetionCheckBox.Enabled = false;
						this.strDirectionComboBox.Enabled = false;
						this.strGradeColor1Button.Enabled = false;
						this.strGradeColor2Button.Enabled = false;

						// 挿入文字無効チェックを再描画
						this.strDeleteCheckBox.Refresh();

						// 文字挿入テキストボックスを再描画
						this.textBox.Refresh();
					}
					else
					{
						this.strDeleteCheckBox.Checked = false; // 説明文字無効Check表示

						// 入力文字のインプット系の使用開始(黒字)
						this.textBox.Enabled = true;
						this.fontSetButton.Enabled = true;
						this.frameCheckBox.Enabled = true;
						this.frameColorButton.Enabled = true;
						this.shadowCheckBox.Enabled = true;
						this.shdowColorButton.Enabled = true;
						this.shadowNumeric.Enabled = true;
						this.strGradetionCheckBox.Enabled = true;
						this.strDirectionComboBox.Enabled = true;
						this.strGradeColor1Button.Enabled = true;
						this.strGradeColor2Button.Enabled = true;
					}

					break;

				// The two band faces take their pattern background colour from a panel before
				// their record is loaded. The upper band uses allFaceColorPanel, the same panel as
				// the whole face, and the lower band uses underFaceColorPanel.
				case 1: // 上面を選択
					this.faceNo = Face.Over;
					this.faceValue = this.faceCombo.SelectedIndex;
					this.TrackBarFromPattSize(this.overData.pattSize); // 大きさバーにこの面の大きさ

					// 上面パターンカラーバックにカラーbtn記憶値をセット
					this.patternColor1Panel.BackColor = this.allFaceColorPanel.BackColor;
					
					// 上面パターン拡大画像のバックにカラーbtn記憶値をセット
					this.patternImgBox.BackColor = this.allFaceColorPanel.BackColor;

					// 上面の記憶データーをオブジェクトにセット
					this.ObjectFromOverData();
					if (!this.overData.TstrEnabled)
					{
						this.strDeleteCheckBox.Checked = true;            // 挿入文字無効Check表示
						this.textBox.Text = this.overData.TStr; // 記憶文字表示

						// 入力文字のインプット系の使用禁止(赤字)
						this.textBox.Enabled = false;
						this.fontSetButton.Enabled = false;
						this.frameCheckBox.Enabled = false;
						this.frameColorButton.Enabled = false;
						this.shadowCheckBox.Enabled = false;
						this.shdowColorButton.Enabled = false;
						this.shadowNumeric.Enabled = false;
						this.strGradetionCheckBox.Enabled = false;
						this.strDirectionComboBox.Enabled = false;
						this.strGradeColor1Button.Enabled = false;
						this.strGradeColor2Button.Enabled = false;

						// 挿入文字無効チェックを再描画
						this.strDeleteCheckBox.Refresh();

						// 文字挿入テキストボックスを再描画
						this.textBox.Refresh();
					}
					else
					{
						this.strDeleteCheckBox.Checked = false; // 説明文字無効Check表示

						// 入力文字のインプット系の使用開始(黒字)
						this.textBox.Enabled = true;
						this.fontSetButton.Enabled = true;
						this.frameCheckBox.Enabled = true;
						this.frameColorButton.Enabled = true;
						this.shadowCheckBox.Enabled = true;
						this.shdowColorButton.Enabled = true;
						this.shadowNumeric.Enabled = true;
						this.strGradetionCheckBox.Enabled = true;
						this.strDirectionComboBox.Enabled = true;
						this.strGradeColor1Button.Enabled = true;
						this.strGradeColor2Button.Enabled = true;
					}

					break;

				// Mirrors the upper-band case using underData and underFaceColorPanel.
				case 2: // 下面を選択
					this.faceNo = Face.Under;
					this.faceValue = this.faceCombo.SelectedIndex;
					this.TrackBarFromPattSize(this.underData.pattSize); // 大きさバーにこの面の大きさ

					// 下面パターンカラーバックにカラーbtn記憶値をセット
					this.patternColor1Panel.BackColor = this.underFaceColorPanel.BackColor;

					// 下面パターン拡大画像のバックにカラーbtn記憶値をセット
					this.patternImgBox.BackColor = this.underFaceColorPanel.BackColor;

					// 下面の記憶データーをオブジェクトにセット
					this.ObjectFromUnderData();
					if (!this.underData.TstrEnabled)
					{
						this.strDeleteCheckBox.Checked = true;             // 挿入文字無効Check表示
						this.textBox.Text = this.underData.TStr; // 記憶文字表示

						// 入力文字のインプット系の使用禁止(赤字)
						this.textBox.Enabled = false;
						this.fontSetButton.Enabled = false;
						this.frameCheckBox.Enabled = false;
						this.frameColorButton.Enabled = false;
						this.shadowCheckBox.Enabled = false;
						this.shdowColorButton.Enabled = false;
						this.shadowNumeric.Enabled = false;
						this.strGradetionCheckBox.Enabled = false;
						this.strDirectionComboBox.Enabled = false;
						this.strGradeColor1Button.Enabled = false;
						this.strGradeColor2Button.Enabled = false;

						// 挿入文字無効チェックを再描画
						this.strDeleteCheckBox.Refresh();

						// 文字挿入テキストボックスを再描画
						this.textBox.Refresh();
					}
					else
					{
						this.strDeleteCheckBox.Checked = false; // 説明文字無効Check表示

						// 入力文字のインプット系の使用開始(黒字)
						this.textBox.Enabled = true;
						this.fontSetButton.Enabled = true;
						this.frameCheckBox.Enabled = true;
						this.frameColorButton.Enabled = true;
						this.shadowCheckBox.Enabled = true;
						this.shdowColorButton.Enabled = true;
						this.shadowNumeric.Enabled = true;
						this.strGradetionCheckBox.Enabled = true;
						this.strDirectionComboBox.Enabled = true;
						this.strGradeColor1Button.Enabled = true;
						this.strGradeColor2Button.Enabled = true;
					}

					break;
			}

			// 一色で、表面選択の時
			if (this.tapeData.paintSelect == 0 && this.faceCombo.SelectedIndex == 0)
			{
				// Forces the radio buttons to show single-colour mode so they agree with
				// paintSelect 0.
				this.allRadioButton.Checked = true;
				this.twotoneRadioButton.Checked = false;

				// パターンが選ばれていたら
				if (this.allData.patternEnabled)
				{
					// patternNo spans three list views in blocks of 100. Below 100 it indexes
					// patternListBox directly, 100 to 199 indexes patternListBox2 after
					// subtracting 100, and 200 or more indexes patternListBox3 after subtracting
					// 200; for example, 137 selects item 37 of patternListBox2. The offset value
					// must fall inside the matching list's item count, or the Items indexer
					// throws.
					if (this.allData.patternNo < 100)
					{
						this.patternListBox.Items[this.allData.patternNo].Selected = true;
					}

					if (this.allData.patternNo > 99 && this.allData.patternNo < 200)
					{
						this.patternListBox2.Items[this.allData.patternNo - 100].Selected = true;
					}

					if (this.allData.patternNo > 199)
					{
						this.patternListBox3.Items[this.allData.patternNo - 200].Selected = true;
					}

					// The panel is reset from allFaceColorPanel and that colour is written into
					// allData's pattern colour 1, so the stored record and the panel agree. Any
					// other pattern colour 1 held in allData is overwritten at this point.
					this.patternColor1Panel.BackColor = this.allFaceColorPanel.BackColor;

					/////////////////////////////////////////////////////////////////////////
					// 一色でパターン色を変えて戻った時に必要ぐぁ
					// パターンカラーの記憶をカラーにセット
					this.allData.patternColor1Panel_R = this.patternColor1Panel.BackColor.R;
					this.allData.patternColor1Panel_G = this.patternColor1Panel.BackColor.G;
					this.allData.patternColor1Panel_B = this.patternColor1Panel.BackColor.B;
					/////////////////////////////////////////////////////////////////////////
				}

				// オブジェクトにセットした記憶データーをdataに送る
				this.allData.LU = new PointF(0, this.tapeData.tapeLocationY);
				// The single-colour face spans the whole tape: x runs from 0 to tapeData.length
				// and y from tapeLocationY to tapeLocationY + width. For example, length 300,
				// width 12 and tapeLocationY 0 give LU (0,0), LD (0,12), RU (300,0) and RD
				// (300,12).
				this.allData.LD = new PointF(0, this.tapeData.tapeLocationY + this.tapeData.width);
				this.allData.RU = new PointF(this.tapeData.length, this.tapeData.tapeLocationY);
				this.allData.RD = new PointF(this.tapeData.length, this.tapeData.tapeLocationY + this.tapeData.width);

				// 説明文字記憶の有無
				if (this.allData.TStr == "")
				{
					// An empty stored caption always counts as disabled, whatever TstrEnabled held
					// before. The two checks below then take the no-caption branch.
					this.allData.TstrEnabled = false;
				}

				// 表面の説明文字記憶がなければ
				if (!this.allData.TstrEnabled)
				{
					// Exactly one of the two following ifs runs, because they test opposite values
					// of TstrEnabled. Unlike the switch above, a disabled caption here clears the
					// text box instead of showing the stored text.
					this.strDeleteCheckBox.Checked = true; // 説明文字無効Check表示
					this.textBox.Text = "";           // 説明文字消去
				}

				if (this.allData.TstrEnabled)
				{
					this.strDeleteCheckBox.Checked = false; // 説明文字無効Check表示
					this.textBox.Text = this.allData.TStr;  // 説明文字表示
				}

				// オブジェクトにセットした記憶データを表示する
				this.ObjectFromAllData();
			}

			// 二色で上面選択の時
			if (this.tapeData.paintSelect > 0 && this.faceCombo.SelectedIndex == 1)
			{
				// Two-tone mode with the upper band selected: the radio buttons are set to
				// two-tone to match a paintSelect above 0.
				this.allRadioButton.Checked = false;
				this.twotoneRadioButton.Checked = true;

				// パターンが選ばれていたら
				if (this.overData.patternEnabled)
				{
					// Uses the same three-list lookup as the whole face, with overData.patternNo.
					// The pattern colour panel is then reset from allFaceColorPanel and copied
					// into overData's pattern colour 1.
					if (this.overData.patternNo < 100)
					{
						this.patternListBox.Items[this.overData.patternNo].Selected = true;
					}

					if (this.overData.patternNo > 99 && this.overData.patternNo < 200)
					{
						this.patternListBox2.Items[this.overData.patternNo - 100].Selected = true;
					}

					if (overData.patternNo > 199)
					{
						this.patternListBox3.Items[this.overData.patternNo - 200].Selected = true;
					}

					// パターンカラーバックにカラーbtn記憶値をセット
					this.patternColor1Panel.BackColor = this.allFaceColorPanel.BackColor;

					/////////////////////////////////////////////////////////////////////////
					// 二色でパターン色を変えて戻った時に必要ぐぁ
					// パターンカラーの記憶をカラーにセット
					this.overData.patternColor1Panel_R = this.patternColor1Panel.BackColor.R;
					this.overData.patternColor1Panel_G = this.patternColor1Panel.BackColor.G;
					this.overData.patternColor1Panel_B = this.patternColor1Panel.BackColor.B;
					/////////////////////////////////////////////////////////////////////////
				}

				// 上下二色の上が多い場合
				if (this.halfCheckBox.Checked)
				{
					// The split is chosen by three checkboxes tested in the order half, one, two.
					// Each block unchecks the other two, so when several are checked the first in
					// that order wins and sets paintSelect to 1, 2 or 3. If none is checked,
					// paintSelect and the corners stay as they were.
					this.tapeData.paintSelect = 1;
					this.allRadioButton.Checked = false;
					this.twotoneRadioButton.Checked = true;
					this.oneCheckBox.Checked = false;
					this.twoCheckBox.Checked = false;

					// オブジェクトにセットした記憶データーをdataに送る
					// 上側
					this.overData.LU = new PointF(0, this.tapeData.tapeLocationY);
					// The boundary sits at tapeLocationY + width / 2. The lower band reuses the
					// upper band's LD and RD as its LU and RU, so the two faces share that edge
					// exactly and together cover the full width. For example, width 12 at
					// tapeLocationY 0 puts the boundary at y 6, with the upper band at 0 to 6 and
					// the lower at 6 to 12.
					this.overData.LD = new PointF(0, this.tapeData.tapeLocationY + this.tapeData.width / 2);
					this.overData.RU = new PointF(this.tapeData.length, this.tapeData.tapeLocationY);
					this.overData.RD = new PointF(this.tapeData.length, this.tapeData.tapeLocationY + this.tapeData.width / 2);

					// 下側
					this.underData.LU = this.overData.LD;
					this.underData.LD = new PointF(0, this.tapeData.tapeLocationY + this.tapeData.width);
					this.underData.RU = this.overData.RD;
					this.underData.RD = new PointF(this.tapeData.length, this.tapeData.tapeLocationY + this.tapeData.width);
				}

				// 上下二色の上が一の場合
				if (this.oneCheckBox.Checked)
				{
					this.tapeData.paintSelect = 2;
					this.allRadioButton.Checked = false;
					this.twotoneRadioButton.Checked = true;
					this.halfCheckBox.Checked = false;
					this.twoCheckBox.Checked = false;

					// オブジェクトにセットした記憶データーをdataに送る
					// 上側
					this.overData.LU = new PointF(0, this.tapeData.tapeLocationY);
					// Boundary at one third of the width: width 12 gives y 4, so the upper band is
					// 4 high and the lower band 8.
					this.overData.LD = new PointF(0, this.tapeData.tapeLocationY + this.tapeData.width / 3);
					this.overData.RU = new PointF(this.tapeData.length, this.tapeData.tapeLocationY);
					this.overData.RD = new PointF(this.tapeData.length, this.tapeData.tapeLocationY + this.tapeData.width / 3);

					// 下側
					this.underData.LU = this.overData.LD;
					this.underData.LD = new PointF(0, this.tapeData.tapeLocationY + this.tapeData.width);
					this.underData.RU = this.overData.RD;
					this.underData.RD = new PointF(this.tapeData.length, this.tapeData.tapeLocationY + this.tapeData.width);

				}

				// 上下二色の上が二の場合
				if (this.twoCheckBox.Checked)
				{
					this.tapeData.paintSelect = 3;
					this.allRadioButton.Checked = false;
					this.twotoneRadioButton.Checked = true;
					this.halfCheckBox.Checked = false;
					this.oneCheckBox.Checked = false;

					// オブジェクトにセットした記憶データーをdataに送る
					// 上側
					this.overData.LU = new PointF(0, this.tapeData.tapeLocationY);
					// Boundary at two thirds: width * 2 / 3 multiplies before dividing, so width
					// 12 gives 24 / 3 = 8, with the upper band 8 high and the lower band 4.
					this.overData.LD = new PointF(0, this.tapeData.tapeLocationY + this.tapeData.width * 2 / 3);
					this.overData.RU = new PointF(this.tapeData.length, this.tapeData.tapeLocationY);
					this.overData.RD = new PointF(this.tapeData.length, this.tapeData.tapeLocationY + this.tapeData.width * 2 / 3);

					// 下側
					this.underData.LU = this.overData.LD;
					this.underData.LD = new PointF(0, this.tapeData.tapeLocationY + this.tapeData.width);
					this.underData.RU = this.overData.RD;
					this.underData.RD = new PointF(this.tapeData.length, this.tapeData.tapeLocationY + this.tapeData.width);

				}

				// 説明文字記憶の有無
				if (this.overData.TStr == "")
				{
					// Applies the same empty-caption rule as for allData, here to overData.
					this.overData.TstrEnabled = false;
				}

				// 上面の説明文字記憶がなければ
				if (!this.overData.TstrEnabled)
				{
					this.strDeleteCheckBox.Checked = true; // 説明文字無効Check表示
					this.textBox.Text = ""; // 説明文字消去
				}

				// 上面の説明文字記憶が有れば
				if (this.overData.TstrEnabled)
				{
					this.strDeleteCheckBox.Checked = false;               // 説明文字無効Check表示
					this.textBox.Text = this.overData.TStr;  // 説明文字表示
				}

				// オブジェクトにセットした記憶データを表示する
				this.ObjectFromOverData();  // 一応上と下のdataをオブジェクトにセット
				// Both band records are loaded into the controls, upper then lower, whichever band
				// is selected.
				this.ObjectFromUnderData();
			}

			// 二色で下面選択の時
			if (this.tapeData.paintSelect > 0 && this.faceCombo.SelectedIndex == 2)
			{
				// Lower band in two-tone mode: follows the same sequence as the upper-band block.
				// The enlarged pattern image and the pattern colour come from underFaceColorPanel,
				// and that colour is stored in underData.
				this.allRadioButton.Checked = false;
				this.twotoneRadioButton.Checked = true;

				// 下面パターンカラーバックにカラーbtn記憶値をセット
				this.patternImgBox.BackColor = this.underFaceColorPanel.BackColor;

				// パターンが選ばれていたら
				if (this.underData.patternEnabled)
				{
					if (underData.patternNo < 100)
					{
						this.patternListBox.Items[this.underData.patternNo].Selected = true;
					}

					if (this.underData.patternNo > 99 && this.underData.patternNo < 200)
					{
						this.patternListBox2.Items[this.underData.patternNo - 100].Selected = true;
					}

					if (this.underData.patternNo > 199)
					{
						this.patternListBox3.Items[this.underData.patternNo - 200].Selected = true;
					}

					this.patternColor1Panel.BackColor = this.underFaceColorPanel.BackColor;

					/////////////////////////////////////////////////////////////////////////
					// 二色でパターン色を変えて戻った時に必要ぐぁ
					// パターンカラーの記憶をカラーにセット
					this.underData.patternColor1Panel_R = this.patternColor1Panel.BackColor.R;
					this.underData.patternColor1Panel_G = this.patternColor1Panel.BackColor.G;
					this.underData.patternColor1Panel_B = this.patternColor1Panel.BackColor.B;
					/////////////////////////////////////////////////////////////////////////
				}

				// 上下二色の上が多い場合
				if (this.halfCheckBox.Checked)
				{
					// Corner rebuilding is identical to the upper-band block, so the geometry of
					// both bands is refreshed whichever one is selected.
					this.tapeData.paintSelect = 1;
					this.allRadioButton.Checked = false;
					this.twotoneRadioButton.Checked = true;
					this.oneCheckBox.Checked = false;
					this.twoCheckBox.Checked = false;

					// オブジェクトにセットした記憶データーをdataに送る
					// 上側
					this.overData.LU = new PointF(0, this.tapeData.tapeLocationY); 
					this.overData.LD = new PointF(0, this.tapeData.tapeLocationY + this.tapeData.width / 2);
					this.overData.RU = new PointF(this.tapeData.length, this.tapeData.tapeLocationY);
					this.overData.RD = new PointF(this.tapeData.length, this.tapeData.tapeLocationY + this.tapeData.width / 2);

					// 下側
					this.underData.LU = this.overData.LD;
					this.underData.LD = new PointF(0, this.tapeData.tapeLocationY + this.tapeData.width);
					this.underData.RU = this.overData.RD;
					this.underData.RD = new PointF(this.tapeData.length, this.tapeData.tapeLocationY + this.tapeData.width);
				}

				// 上下二色の上が一の場合
				if (this.oneCheckBox.Checked)
				{
					this.tapeData.paintSelect = 2;
					this.allRadioButton.Checked = false;
					this.twotoneRadioButton.Checked = true;
					this.halfCheckBox.Checked = false;
					this.twoCheckBox.Checked = false;

					// オブジェクトにセットした記憶データーをdataに送る
					// 上側
					this.overData.LU = new PointF(0, this.tapeData.tapeLocationY); 
					this.overData.LD = new PointF(0, this.tapeData.tapeLocationY + this.tapeData.width / 3);
					this.overData.RU = new PointF(this.tapeData.length, this.tapeData.tapeLocationY);
					this.overData.RD = new PointF(this.tapeData.length, this.tapeData.tapeLocationY + this.tapeData.width / 3);

					// 下側
					this.underData.LU = this.overData.LD;
					this.underData.LD = new PointF(0, this.tapeData.tapeLocationY + this.tapeData.width);
					this.underData.RU = this.overData.RD;
					this.underData.RD = new PointF(this.tapeData.length, this.tapeData.tapeLocationY + this.tapeData.width);
				}

				// Reached with twoCheckBox still checked only when half and one are unchecked,
				// giving paintSelect 3 and the two-thirds boundary.
				if (this.twoCheckBox.Checked)
				{
					this.tapeData.paintSelect = 3;
					this.allRadioButton.Checked = false;
					this.twotoneRadioButton.Checked = true;
					this.halfCheckBox.Checked = false;
					this.oneCheckBox.Checked = false;

					// オブジェクトにセットした記憶データーをdataに送る
					// 上側
					this.overData.LU = new PointF(0, this.tapeData.tapeLocationY); 
					this.overData.LD = new PointF(0, this.tapeData.tapeLocationY + this.tapeData.width * 2 / 3);
					this.overData.RU = new PointF(this.tapeData.length, this.tapeData.tapeLocationY);
					this.overData.RD = new PointF(this.tapeData.length, this.tapeData.tapeLocationY + this.tapeData.width * 2 / 3);

					// 下側
					this.underData.LU = this.overData.LD;
					this.underData.LD = new PointF(0, this.tapeData.tapeLocationY + this.tapeData.width);
					this.underData.RU = this.overData.RD;
					this.underData.RD = new PointF(this.tapeData.length, this.tapeData.tapeLocationY + this.tapeData.width);
				}

				// 説明文字記憶の有無
				if (this.underData.TStr == "")
				{
					this.underData.TstrEnabled = false;
				}

				// 下面の説明文字記憶がなければ
				if (!this.underData.TstrEnabled)
				{
					this.strDeleteCheckBox.Checked = true; // 説明文字無効Check表示
					this.textBox.Text = ""; // 説明文字消去
				}

				// 下面の説明文字記憶があれば
				if (this.underData.TstrEnabled)
				{
					this.strDeleteCheckBox.Checked = false;                   // 説明文字無効Check表示
					this.textBox.Text = this.underData.TStr;     // 説明文字表示
				}

				// 一応上と下のdataをオブジェクトにセット
				this.ObjectFromOverData();
				this.ObjectFromUnderData();

				// 文字の方向とパターンの選択状態が変化したのでここで再描画
				this.faceCombo.Refresh();
			}
		}

		/// <summary>
		/// Toggling the pattern box enables or disables the pattern controls together: the colour
		/// button, the three lists, the up and down buttons, and the rotation box. When checked,
		/// the selected face's record is marked only if paintSelect agrees with the face. When
		/// unchecked, the selected face's patternEnabled is cleared whatever paintSelect is.
		/// </summary>
		private void PatternCheckBox_Click(object sender, EventArgs e)
		{
			if (this.patternCheckBox.Checked)
			{
				// パターンの条件付け（表面選択の場合）
				this.frontPatternColorButton.Enabled = true;
				this.patternListBox.Enabled = true;
				this.patternListBox2.Enabled = true;
				this.patternListBox3.Enabled = true;
				this.upButton.Enabled = true;
				this.downButton.Enabled = true;
				this.rotateUpDown.Enabled = true;

				// グラデーションのチェックをはずす
				this.gradetionCheckBox.Checked = false;

				// 一色で表面を選択していたら
				if (this.faceCombo.SelectedIndex == 0 && tapeData.paintSelect == 0)
				{
					// Pattern and gradient are exclusive on a record, so enabling the pattern
					// clears gradeEnabled in the same record.
					this.allData.patternEnabled = true;
					this.allData.gradeEnabled = false;

					// オブジェクトにセットした記憶データを表示する
					this.ObjectFromAllData();
				}

				// 上面を選択していたら
				if (this.faceCombo.SelectedIndex == 1 && this.tapeData.paintSelect > 0)
				{
					// faceNo is reassigned here to match the face whose record is being changed.
					this.faceNo = Face.Over;
					this.overData.patternEnabled = true;
					this.overData.gradeEnabled = false;
				
					// 上のオブジェクトにセットした記憶データを表示する
					this.ObjectFromOverData();
				}

				// 下面を選択していたら
				if (this.faceCombo.SelectedIndex == 2 && this.tapeData.paintSelect > 0)
				{
					// For the lower band, the pattern colour panel and the enlarged pattern image
					// take underFaceColorPanel's colour before the record is loaded into the
					// controls.
					this.faceNo = Face.Under;
					this.underData.patternEnabled = true;
					this.underData.gradeEnabled = false;

					// 下面に登録していた記憶のカラー1を再セット
					this.patternColor1Panel.BackColor = this.underFaceColorPanel.BackColor;

					// 下面パターン拡大画像のバックにカラーbtn記憶値をセット
					this.patternImgBox.BackColor = this.underFaceColorPanel.BackColor;

					// 下のオブジェクトにセットした記憶データを表示する
					this.ObjectFromUnderData();
				}
			}
			else
			{
				// パターンの条件付け（表面選択の場合）
				if (this.faceCombo.SelectedIndex == 0)
				{
					// Only the selected face's flag is cleared; the other records keep theirs.
					this.allData.patternEnabled = false;
				}

				if (this.faceCombo.SelectedIndex == 1)
				{
					this.overData.patternEnabled = false;
				}

				if (this.faceCombo.SelectedIndex == 2)
				{
					this.underData.patternEnabled = false;
				}

				this.frontPatternColorButton.Enabled = false;
				this.patternListBox.Enabled = false;
				this.patternListBox2.Enabled = false;
				this.patternListBox3.Enabled = false;
				this.upButton.Enabled = false;
				this.downButton.Enabled = false;
				this.rotateUpDown.Enabled = false;
			}
		}

		/// <summary>
		/// Applies the gradient checkbox to the selected face. Six blocks cover each pairing of
		/// checked or unchecked with index 0, 1 or 2, and their conditions are mutually exclusive.
		/// Turning the gradient on clears patternEnabled, sets gradeEnabled, paints a preview and
		/// unchecks the pattern box. Turning it off clears gradeEnabled and blanks the preview.
		/// </summary>
		private void GradetionCheckBox_Click(object sender, EventArgs e)
		{
			// The preview bitmaps use the picture box's current pixel size, so the gradient fills
			// it exactly.
			int w = this.pictureImgBox.Width;
			int h = this.pictureImgBox.Height;

			// 表面を選択していたら
			if (this.gradetionCheckBox.Checked && this.faceCombo.SelectedIndex == 0)
			{
				this.allData.patternEnabled = false;
				// For the whole face, turning on the gradient also forces paintSelect back to 0
				// (single colour). The band blocks below leave paintSelect unchanged.
				this.allData.gradeEnabled = true;

				// 一色を選択した状態を保持する
				this.tapeData.paintSelect = 0;
				this.gradetionDirectionComboBox.Enabled = true;
				this.picGradeColor1Button.Enabled = true;
				this.picGradeColor2Button.Enabled = true;

				// グラデーション図を描くウィンドウにビットマップをセット 
				Bitmap b = new Bitmap(w, h);
				RectangleF rect = new RectangleF(0, 0, w, h);
				// gradeDirection is turned into a LinearGradientMode by GradeModeFromNumber. The
				// colours always come from gradetionColor1Panel and gradetionColor2Panel, not from
				// the face record.
				LinearGradientMode mode = GradeModeFromNumber(this.allData.gradeDirection);

				// グラデーション色を作成 
				Brush gradeBrush = new LinearGradientBrush(rect, this.gradetionColor1Panel.BackColor, this.gradetionColor2Panel.BackColor, mode);
				Graphics g = Graphics.FromImage(b);
				g.FillRectangle(gradeBrush, rect);
				// The Graphics object and the brush are disposed once the fill is done. The bitmap
				// is kept because it becomes the picture box's background.
				g.Dispose();
				gradeBrush.Dispose();

				// グラデーションの表示画面に表示 
				this.pictureImgBox.BackgroundImage = b;

				// パターンはfalse確定
				this.patternCheckBox.Checked = false;
                
			}

			/////////////////////////////////////////////////////////////////////

			// グラデーション描画のクリア
			if (!this.gradetionCheckBox.Checked && this.faceCombo.SelectedIndex == 0)
			{
				this.allData.gradeEnabled = false;
				this.gradetionDirectionComboBox.Enabled = false;
				this.picGradeColor1Button.Enabled = false;
				this.picGradeColor2Button.Enabled = false;

				// A new Bitmap starts fully transparent, so this blanks the preview at the same
				// size.
				this.pictureImgBox.BackgroundImage = new Bitmap(w, h);

				// パターン選択で無い場合
				if (!this.patternCheckBox.Checked)
				{
					// The controls disabled just above are switched back on when the pattern box
					// is unchecked. Net effect: they end disabled only when a pattern is in use.
					this.gradetionDirectionComboBox.Enabled = true;
					this.picGradeColor1Button.Enabled = true;
					this.picGradeColor2Button.Enabled = true;
				}

			}

			/////////////////////////////////////////////////////////////////////

			// 上面を選択していたら
			if (this.gradetionCheckBox.Checked && this.faceCombo.SelectedIndex == 1)
			{
				// Same as the whole-face block but for overData, and paintSelect is left as it is.
				this.overData.patternEnabled = false;
				this.overData.gradeEnabled = true;

				// グラデーション図を描くウィンドウにビットマップをセット 
				this.gradetionDirectionComboBox.Enabled = true;
				this.picGradeColor1Button.Enabled = true;
				this.picGradeColor2Button.Enabled = true;

				Bitmap b = new Bitmap(w, h);
				RectangleF rect = new RectangleF(0, 0, w, h);
				LinearGradientMode mode = GradeModeFromNumber(this.overData.gradeDirection);

				// グラデーション色を作成 
				Brush gradeBrush = new LinearGradientBrush(rect, this.gradetionColor1Panel.BackColor, this.gradetionColor2Panel.BackColor, mode);
				Graphics g = Graphics.FromImage(b);
				g.FillRectangle(gradeBrush, rect);
				g.Dispose();
				gradeBrush.Dispose();

				// グラデーションの表示画面に表示 
				this.pictureImgBox.BackgroundImage = b;

				// パターンはfalse確定
				this.patternCheckBox.Checked = false;

			}

			/////////////////////////////////////////////////////////////////////

			// グラデーション描画のクリア
			if (!this.gradetionCheckBox.Checked && this.faceCombo.SelectedIndex == 1)
			{
				this.overData.gradeEnabled = false;
				this.gradetionDirectionComboBox.Enabled = false;
				this.picGradeColor1Button.Enabled = false;
				this.picGradeColor2Button.Enabled = false;

				this.pictureImgBox.BackgroundImage = new Bitmap(w, h);

				// パターン選択で無い場合
				if (!this.patternCheckBox.Checked)
				{
					this.gradetionDirectionComboBox.Enabled = true;
					this.picGradeColor1Button.Enabled = true;
					this.picGradeColor2Button.Enabled = true;
				}

			}

			/////////////////////////////////////////////////////////////////////

			// 下面を選択していたら
			if (this.gradetionCheckBox.Checked && this.faceCombo.SelectedIndex == 2)
			{
				// Same again for underData.
				this.underData.patternEnabled = false;
				this.underData.gradeEnabled = true;

				// グラデーション図を描くウィンドウにビットマップをセット 
				this.gradetionDirectionComboBox.Enabled = true;
				this.picGradeColor1Button.Enabled = true;
				this.picGradeColor2Button.Enabled = true;

				Bitmap b = new Bitmap(w, h);
				RectangleF rect = new RectangleF(0, 0, w, h);
				LinearGradientMode mode = GradeModeFromNumber(this.underData.gradeDirection);

				// グラデーション色を作成 
				Brush gradeBrush = new LinearGradientBrush(rect, this.gradetionColor1Panel.BackColor, this.gradetionColor2Panel.BackColor, mode);
				Graphics g = Graphics.FromImage(b);
				g.FillRectangle(gradeBrush, rect);
				g.Dispose();
				gradeBrush.Dispose();

				// グラデーションの表示画面に表示 
				this.pictureImgBox.BackgroundImage = b;

				// パターンはfalse確定
				this.patternCheckBox.Checked = false;

			}

			/////////////////////////////////////////////////////////////////////

			// グラデーション描画のクリア
			if (!this.gradetionCheckBox.Checked && this.faceCombo.SelectedIndex == 2)
			{
				this.underData.gradeEnabled = false;
				this.gradetionDirectionComboBox.Enabled = false;
				this.picGradeColor1Button.Enabled = false;
				this.picGradeColor2Button.Enabled = false;

				this.pictureImgBox.BackgroundImage = new Bitmap(w, h);

				// パターン選択で無い場合
				if (!this.patternCheckBox.Checked)
				{
					this.gradetionDirectionComboBox.Enabled = true;
					this.picGradeColor1Button.Enabled = true;
					this.picGradeColor2Button.Enabled = true;
				}

			}

		}

		/// <summary>
		/// Builds a sheet preview from the current design image. It cuts out the tape strip, stacks
		/// as many copies as fit in 200 mm with 2 mm gaps, then draws the sheet at printX, printY
		/// into DrawShowBox. Each drawing surface is set to 100 dpi with millimetre page units, so
		/// positions passed to DrawImageMm are in mm.
		/// </summary>
		private void DrawButton_Click(object sender, EventArgs e)
		{
			// Drawing goes into a new bitmap built from tempPictureBox.Image, not into that image.
			// At 100 dpi, 1 mm is 100 / 25.4 ≈ 3.94 px.
			Bitmap tempBmp = new Bitmap(this.tempPictureBox.Image);
			tempBmp.SetResolution(100, 100);

			Graphics tempG = Graphics.FromImage(tempBmp);
			tempG.PageUnit = GraphicsUnit.Millimeter;
			tempG.PageScale = 1;

			// テープ幅の縦長さ取得
			float tapeWidth = this.tapeData.width;

			// テープ取得
			Bitmap singleBmp = new Bitmap(1122, (int)(tapeWidth * 100 / 25.4f));
			// singleBmp is one strip tall: tapeWidth in mm converted to pixels at 100 dpi and
			// truncated, so 15 mm gives 15 * 100 / 25.4 = 59.05, or 59 px. A width small enough to
			// give 0 px makes the Bitmap constructor throw.
			singleBmp.SetResolution(100, 100);

			Graphics g = Graphics.FromImage(singleBmp);
			g.PageUnit = GraphicsUnit.Millimeter;
			g.PageScale = 1;
			// DrawImageMm receives minus tapeRect's X and Y, shifting tempBmp so tapeRect's
			// top-left lands at singleBmp's origin; anything outside singleBmp is cut off. The
			// loop then fits (int)(200 / (width + 2)) strips, for example 200 / 17 = 11.76, so 11
			// strips for 15 mm. tapeLocationY serves as the loop's y position and is reset to 0
			// afterwards.
			DrawImageMm(g, tempBmp, -this.tapeRect.X, -this.tapeRect.Y);

			// 200ミリ間に、何本テープ出来るかを決める
			int tapeCount = (int)(200 / (tapeWidth + 2));

			// 200mmを複数本描画
			for (int i = 0; i < tapeCount; i++)
			{
				// 余白2mm開く
				this.tapeData.tapeLocationY = (tapeWidth + 2) * i;

				// テープ描画
				DrawImageMm(tempG, singleBmp, 0, this.tapeData.tapeLocationY);
			}
			// 設計中のテープは用紙の先頭(Y = 0)に戻す
			this.tapeData.tapeLocationY = 0;

			// テーププレビュー
			Bitmap printBmp = new Bitmap(tempBmp.Width, tempBmp.Height);
			// printBmp has tempBmp's pixel size, and the stacked sheet is drawn into it offset by
			// printX, printY mm. Whatever that offset pushes past the edge is clipped.
			printBmp.SetResolution(100, 100);

			Graphics printGraphics = Graphics.FromImage(printBmp);
			printGraphics.PageUnit = GraphicsUnit.Millimeter;
			printGraphics.PageScale = 1;
			DrawImageMm(printGraphics, tempBmp, this.printX, this.printY);
			// printBmp is handed to DrawShowBox and is therefore not disposed with the other
			// objects below.
			this.DrawShowBox.Image = printBmp;

			// リソースの解放
			printGraphics.Dispose();
			g.Dispose();
			tempG.Dispose();
			singleBmp.Dispose();
			tempBmp.Dispose();
		}

		/// <summary>
		/// Asks for a .mtp file and writes the design as a flat binary record: the tapeData header,
		/// then three face records in the order allData, overData, underData. No field tags or
		/// version are written. A reader must consume the same fields, with the same types, in
		/// exactly this order, and a field added here must be added to the reader at the same
		/// position.
		/// </summary>
		public void SaveData()
		{
			FileStream fileStream = null;
			BinaryWriter binWriter = null;

			// The dialog opens in the Personal folder with dataFileName as the suggested name.
			// OverwritePrompt asks before an existing file is replaced, and FileMode.Create below
			// then truncates that file.
			this.dataSaveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			this.dataSaveFileDialog.FileName = this.dataFileName;
			this.dataSaveFileDialog.Filter = "テープデータ(*.mtp)|*.mtp";
			this.dataSaveFileDialog.CheckPathExists = true;
			this.dataSaveFileDialog.OverwritePrompt = true;

			if (this.dataSaveFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// オブジェクトを作成する
					fileStream = new FileStream(this.dataSaveFileDialog.FileName, System.IO.FileMode.Create, FileAccess.Write);
					// Each BinaryWriter.Write overload emits the field's declared type in
					// little-endian binary. Strings are written length-prefixed in UTF-8.
					binWriter = new BinaryWriter(fileStream);

					// ファイルに書き出す
					binWriter.Write(tapeData.length);
					// Header order: length, width, designNo, tapeLocationY and paintSelect. The
					// line and face colours follow as separate R, G, B fields, with
					// underPaintEnabled between the face colour and the under-face colour.
					binWriter.Write(tapeData.width);
					binWriter.Write(tapeData.designNo);
					binWriter.Write(tapeData.tapeLocationY);
					binWriter.Write(tapeData.paintSelect);

					binWriter.Write(tapeData.lineColorPanel_R);
					binWriter.Write(tapeData.lineColorPanel_G);
					binWriter.Write(tapeData.lineColorPanel_B);
					binWriter.Write(tapeData.allFaceColorPanel_R);
					binWriter.Write(tapeData.allFaceColorPanel_G);
					binWriter.Write(tapeData.allFaceColorPanel_B);
					binWriter.Write(tapeData.underPaintEnabled);
					binWriter.Write(tapeData.underFaceColorPanel_R);
					binWriter.Write(tapeData.underFaceColorPanel_G);
					binWriter.Write(tapeData.underFaceColorPanel_B);

					// 表面データの書き込み
					for (int i = 0; i <= 2; i++)
					{
						// valueData is a form field used as the loop cursor, so after a save it
						// still refers to underData.
						switch (i)
						{
							case 0:
								this.valueData = this.allData;
								break;
							case 1:
								this.valueData = this.overData;
								break;
							case 2:
								this.valueData = this.underData;
								break;
						}

						// Every face writes the same sequence: pattern settings and two pattern
						// colours, gradient settings and two colours, picture settings, then
						// caption font, text, colour, frame, shadow and caption gradient.
						binWriter.Write(valueData.patternEnabled); //  14 パターンが選ばれているかどうか 
						binWriter.Write(valueData.patternNo); //  15 パターン番号
						binWriter.Write(valueData.pattSize); //  16 パターンサイズ
						binWriter.Write(valueData.pattRotate); //  17 パターン角度
						binWriter.Write(valueData.patternColor1Panel_R); //  18 R:パターン色1
						binWriter.Write(valueData.patternColor1Panel_G); //  19 G:パターン色1
						binWriter.Write(valueData.patternColor1Panel_B); //  20 B:パターン色1
						binWriter.Write(valueData.patternColor2Panel_R); //  25 R:パターン色2
						binWriter.Write(valueData.patternColor2Panel_G); //  26 G:パターン色2
						binWriter.Write(valueData.patternColor2Panel_B); //  27 B:パターン色2

						binWriter.Write(valueData.gradeEnabled); //  21 グラデーションが選ばれているかどうか
						binWriter.Write(valueData.gradeDirection); //  22 グラデーションのパターン方向
						binWriter.Write(valueData.gradeColor1Panel_R); //  23 R:グラデーション色1
						binWriter.Write(valueData.gradeColor1Panel_G); //  24 G:グラデーション色1
						binWriter.Write(valueData.gradeColor1Panel_B); //  25 B:グラデーション色1
						binWriter.Write(valueData.gradeColor2Panel_R); //  26 R:グラデーション色2
						binWriter.Write(valueData.gradeColor2Panel_G); //  27 G:グラデーション色2
						binWriter.Write(valueData.gradeColor2Panel_B); //  28 B:グラデーション色2

						binWriter.Write(valueData.PicEnabled); //  30 画像データが挿入されているかどうか
						// BinaryWriter.Write(string) throws on null, so PicFileName and TStr must
						// hold a string, even an empty one, for the save to complete.
						binWriter.Write(valueData.PicFileName); //  32 挿入された画像データのファイル名
						binWriter.Write(valueData.PicPosition); //  34 イメージの挿入位置
						binWriter.Write(valueData.PicRotate); //  36 イメージの挿入角度
						binWriter.Write(valueData.PicRatio); //  38 イメージの挿入サイズ

						binWriter.Write(valueData.TstrEnabled); //  20 文字データが挿入されているかどうか
						// The font is stored as its name, its size in points and four style flags
						// rather than as an object. Loading must rebuild it from these six values.
						binWriter.Write(valueData.TStrFont.Name); //  42 文字データのフォント名
						binWriter.Write(valueData.TStrFont.SizeInPoints); //  44 文字データのフォントサイズ
						binWriter.Write(valueData.TStrFont.Bold); //  46 文字データのフォント形状(ボールド)
						binWriter.Write(valueData.TStrFont.Italic); //  48 文字データのフォント形状(イタリック)
						binWriter.Write(valueData.TStrFont.Strikeout); //  50 文字データのフォント形状(取り消し線)
						binWriter.Write(valueData.TStrFont.Underline); //  52 文字データのフォント形状(下線)
						binWriter.Write(valueData.TStr); //  54 文字データの文字列

						binWriter.Write(valueData.TStrColorPanel_R); //  57 R:文字データのフォント色
						binWriter.Write(valueData.TStrColorPanel_G); //  58 G:文字データのフォント色
						binWriter.Write(valueData.TStrColorPanel_B); //  59 B:文字データのフォント色
						binWriter.Write(valueData.TStrFrameEnabled); //  60 文字データに輪郭が挿入されているかどうか
						binWriter.Write(valueData.TStrFrameColorPanel_R); //  62 R:文字データに輪郭色
						binWriter.Write(valueData.TStrFrameColorPanel_G); //  63 G:文字データに輪郭色
						binWriter.Write(valueData.TStrFrameColorPanel_B); //  64 B:文字データに輪郭色
						binWriter.Write(valueData.TStrShadowEnabled); //  65 文字データに影が挿入されているかどうか
						binWriter.Write(valueData.TStrShadowDot); //  67 文字データに影の座標番号
						binWriter.Write(valueData.TStrShadowColorPanel_R); //  68 R:文字データに影色
						binWriter.Write(valueData.TStrShadowColorPanel_G); //  69 G:文字データに影色
						binWriter.Write(valueData.TStrShadowColorPanel_B); //  70 B:文字データに影色
						binWriter.Write(valueData.TStrGradeEnabled); //  71 文字データにグラデーションが挿入されているかどうか
						binWriter.Write(valueData.TGradeDirection); //  72 文字データ用グラデーションの方向座標番号 
						binWriter.Write(valueData.TStrGradeColor1Panel_R); //  73 文字データ用グラデーション色1のR
						binWriter.Write(valueData.TStrGradeColor1Panel_G); //  74 文字データ用グラデーション色1のG
						binWriter.Write(valueData.TStrGradeColor1Panel_B); //  75 文字データ用グラデーション色1のB
						binWriter.Write(valueData.TStrGradeColor2Panel_R); //  76 文字データ用グラデーション色2のR
						binWriter.Write(valueData.TStrGradeColor2Panel_G); //  77 文字データ用グラデーション色2のG
						binWriter.Write(valueData.TStrGradeColor2Panel_B); //  78 文字データ用グラデーション色2のB

					}

					// Flush pushes the buffered bytes to the file before the saved state is shown.
					// The flag, the label and the displayed file name (name only, without folder)
					// change only if every write succeeded.
					binWriter.Flush();
					this.dataNoSaved = false;
					this.labelTextBox.Visible = true;
					this.fileNameTextBox.Text = Path.GetFileName(this.dataSaveFileDialog.FileName);
				}
				catch (IOException)
				{
					// Only IOException is handled. Other exceptions leave the method after the
					// finally block, without the success state above being set.
					MessageBox.Show("データーの保存に失敗しました", "警告");
				}
				finally
				{
					// The writer and stream are closed only if the writer was created. If the
					// FileStream constructor throws, both variables are still null.
					if (binWriter != null)
					{
						binWriter.Close();
						fileStream.Close();
					}
				}
			}
		}

	}
}
