/*
 * Keeps a random range around a slider's current step as two step counts, one reaching left of the
 * current index and one reaching right. It turns those counts into 0–1 positions for drawing. The
 * caller supplies the step positions as a list, and every query takes the current index, so the
 * range follows the thumb while its edges stay clamped to the list's first and last entries. Mouse
 * editing has two phases. SetMouseYPosition records the starting Y, MoveRandomRange gathers
 * pending steps in the temporary fields while the editing flag is set, and CertainRandomRange adds
 * them into the stored counts and clears them. Keyboard moves change the stored counts directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using tsugiSynth;

namespace Retro.Managing.Slider
{
    public class SliderRandomRangeManager
    {
		#region === Private Members ===

		/// <summary>
		/// スライダーの各ステップの位置情報のリスト
		/// </summary>
		private List<float> m_positionList;

		/// <summary>
		/// このマネージャが持つ左スライダー位置の、現在位置からの相対インデックス距離
		/// </summary>
		private int m_leftPosIndexRelative;

		/// <summary>
		/// このマネージャが持つ右スライダー位置の、現在位置からの相対インデックス距離
		/// </summary>
		private int m_rightPosIndexRelative;

		/// <summary>
		/// Y from the previous SetMouseYPosition or MoveRandomRange call; MoveRandomRange compares
		/// against it to tell an upward drag from a downward one.
		/// </summary>
		private int m_beforeMouseYPos;

		/// <summary>
		/// Set by MoveRandomRange and cleared by CertainRandomRange; while it is set, both getters
		/// add the pending temporary steps.
		/// </summary>
		private bool m_bEditingRandomRange;

		/// <summary>
		/// Pending steps from a mouse drag, positive to widen and negative to narrow; they are
		/// added in and zeroed when the range is committed.
		/// </summary>
		private int m_tempLeftPosAdd;

		private int m_tempRightPosAdd;
		#endregion

		#region === Public Properties ===
		/// <summary>
		/// プロパティ：一番左のポジション(m_positionListの0番目)
		/// 外部にm_positionListを公開する必要性は低そうだと考えたのでプロパティで公開
		/// </summary>
		public float MostLeftPosition { get { return m_positionList.First(); } }

		/// <summary>
		/// プロパティ：一番右のポジション(m_positionListの最後尾)
		/// 外部にm_positionListを公開する必要性は低そうだと考えたのでプロパティで公開
		/// </summary>
		public float MostRightPosition { get { return m_positionList.Last(); } }
		#endregion

		#region === Constrictor ===
		/// <summary>
		/// SliderRandomRangeManagerクラスのコンストラクタ
		/// </summary>
		public SliderRandomRangeManager(List<float> posList, int currentIndex, float iniLeftPos, float iniRightPos)
		{
			// The caller's list is stored by reference, not copied, so later changes to it change
			// the positions this class returns.
			m_positionList = posList;
			// FindIndex uses exact float equality. Example: list [0, .25, .5, .75, 1], current 2,
			// left .25 and right 1 give a left count of 1 and a right count of 2.
			m_leftPosIndexRelative = currentIndex - m_positionList.FindIndex(p => { return p == iniLeftPos; });
			m_rightPosIndexRelative = m_positionList.FindIndex(p => { return p == iniRightPos; }) - currentIndex;
		}
		#endregion

		#region === Public Methods ===
		/// <summary>
		/// 描画に使える左スライダー位置情報の取得
		/// </summary>
		public float GetLeftPosition(int currentIndex)
		{
			if (m_bEditingRandomRange)
			{
				// Example: current 2, left count 1 and pending 2 give index -1, which the check
				// below turns into the first position; an empty list makes First() throw.
				int leftPosIndex = currentIndex - m_leftPosIndexRelative - m_tempLeftPosAdd;

				if (leftPosIndex < 0)
					return m_positionList.First();
				else if (leftPosIndex > (m_positionList.Count - 1))
					return m_positionList.Last();

				return m_positionList[leftPosIndex];
			}
			else
			{
				int leftPosIndex = currentIndex - m_leftPosIndexRelative;
				if (leftPosIndex < 0)
					return m_positionList.First();
				else if (leftPosIndex > (m_positionList.Count - 1))
					return m_positionList.Last();

				return m_positionList[leftPosIndex];
			}
		}

		/// <summary>
		/// 描画に使える右スライダー位置情報の取得
		/// </summary>
		public float GetRightPosition(int currentIndex)
		{
			if (m_bEditingRandomRange)
			{
				int rightPosIndex = currentIndex + m_rightPosIndexRelative + m_tempRightPosAdd;

				if (rightPosIndex > (m_positionList.Count - 1))
					return m_positionList.Last();
				else if (rightPosIndex < 0)
					return m_positionList.First();

				return m_positionList[rightPosIndex];
			}
			else
			{
				int rightPosIndex = currentIndex + m_rightPosIndexRelative;

				if (rightPosIndex > (m_positionList.Count - 1))
					return m_positionList.Last();
				else if (rightPosIndex < 0)
					return m_positionList.First();

				return m_positionList[rightPosIndex];
			}
		}

		/// <summary>
		/// ランダムレンジのオレンジ色の四角を描画する。
		/// </summary>
		public void DrawRandomRange(Graphics graphics, Rectangle sliderArea,System.Drawing.Point sliderLocation, int currentIndex)
		{
			Bitmap bitmap = new Bitmap(sliderArea.Width, sliderArea.Height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.SmoothingMode = SmoothingMode.HighQuality;
				g.Clear(Color.Transparent);

				// Positions act as fractions of the bitmap width. With width 200, left .25 and
				// right .75, the rectangle starts at x 50 and is 100 wide.
				RectangleF swatchArea = new RectangleF(bitmap.Width * GetLeftPosition(currentIndex),
													 0,
													 bitmap.Width * GetRightPosition(currentIndex) - bitmap.Width * GetLeftPosition(currentIndex),
													 bitmap.Height);

				g.FillRectangle(Brushes.Orange, swatchArea);
				g.DrawRectangle(Pens.Orange, swatchArea.X, swatchArea.Y, swatchArea.Width, swatchArea.Height);

			}

			// The bitmap is stretched into half the slider height, moved by the slider location,
			// and placed 2 below the half-height line.
			Rectangle drawArea = sliderArea;
			drawArea.Height /= 2;
			drawArea.X += sliderLocation.X;
			drawArea.Y += sliderLocation.Y + drawArea.Height + 2;

			graphics.DrawImage(bitmap, drawArea);
			bitmap.Dispose();
		}

		/// <summary>
		/// ランダムレンジを全開に広げる
		/// </summary>
		public void AllRandomRange(int currentIndex)
		{
			// A left count equal to the current index puts the left edge at index 0.
			m_leftPosIndexRelative = currentIndex;
			// IndexOf returns the first entry equal to the last value, which is Count - 1 when the
			// positions are distinct.
			m_rightPosIndexRelative = m_positionList.IndexOf(m_positionList.Last()) - currentIndex;
		}

		/// <summary>
		/// キーボード操作によるランダムレンジの移動：1Step分のランダムレンジの移動
		/// </summary>
		public void MoveRandomRangeFromKeyboard(bool isNegative, int currentIndex)
		{
			if (isNegative == false)
			{
				// Widening adds one step on each side, then caps each edge at the list bounds for
				// this index.
				m_leftPosIndexRelative++;
				m_rightPosIndexRelative++;

				if((currentIndex - m_leftPosIndexRelative)<0)
				{
					m_leftPosIndexRelative = currentIndex;
				}

				if ((m_rightPosIndexRelative + currentIndex) > (m_positionList.Count - 1))
				{
					m_rightPosIndexRelative = (m_positionList.Count - 1) - currentIndex;
				}
			}
			else
			{
				// Narrowing trims the longer side, or both sides when they are equal, and never
				// goes below zero. Left 3 and right 1 become left 2 and right 1.
				if (m_leftPosIndexRelative > m_rightPosIndexRelative)
				{
					m_leftPosIndexRelative--;
				}
				else if (m_rightPosIndexRelative > m_leftPosIndexRelative)
				{
					m_rightPosIndexRelative--;
				}
				else if(m_leftPosIndexRelative == m_rightPosIndexRelative)
				{
					m_leftPosIndexRelative--;
					m_rightPosIndexRelative--;
				}

				if (m_leftPosIndexRelative < 0)
				{
					m_leftPosIndexRelative = 0;
				}

				if (m_rightPosIndexRelative < 0)
				{
					m_rightPosIndexRelative = 0;
				}
			}
		}

		/// <summary>
		/// スライダー移動処理に応じたランダムレンジの移動
		/// </summary>
		public void MoveRandomRange(int mouseY, int currentIndex, int sliderHeightHalf)
		{
			m_bEditingRandomRange = true;

			// Only Y values divisible by 3 act, so steps happen at most on every third Y value.
			if (mouseY % 3 == 0)
			{
				int gap = mouseY - m_beforeMouseYPos;

				if (gap < 0)//上昇
				{
					m_tempLeftPosAdd++;
					m_tempRightPosAdd++;

					// Above the slider (negative Y), a widening step is undone if it would push an
					// edge past the list ends.
					if (mouseY < 0)
					{
						if((currentIndex - m_leftPosIndexRelative - m_tempLeftPosAdd)< 0)
						{
							m_tempLeftPosAdd--;
						}
						if ((currentIndex + m_rightPosIndexRelative +m_tempRightPosAdd) > (m_positionList.Count - 1))
						{
							m_tempRightPosAdd--;
						}
					}
					else if(mouseY > (sliderHeightHalf + sliderHeightHalf))
					{
						// This test reduces to pending left > 0, and the next one to pending right
						// > 0. Below the slider, an upward drag cannot widen past the committed
						// range.
						if((currentIndex - m_leftPosIndexRelative - m_tempLeftPosAdd) < (currentIndex - m_leftPosIndexRelative))
						{
							m_tempLeftPosAdd--;
						}

						if ((currentIndex + m_rightPosIndexRelative + m_tempRightPosAdd) > (currentIndex + m_rightPosIndexRelative))
						{
							m_tempRightPosAdd--;
						}
					}
				}
				else if(gap > 0)//下降
				{
					// A downward drag narrows whichever side is longer once pending steps are
					// counted, or both sides if they are equal.
					if((m_tempLeftPosAdd+m_leftPosIndexRelative) > (m_tempRightPosAdd + m_rightPosIndexRelative))
					{
						m_tempLeftPosAdd--;
					}
					else if ((m_tempRightPosAdd + m_rightPosIndexRelative) > (m_tempLeftPosAdd + m_leftPosIndexRelative))
					{
						m_tempRightPosAdd--;

					}
					else if((m_tempLeftPosAdd + m_leftPosIndexRelative) == (m_tempRightPosAdd + m_rightPosIndexRelative))
					{
						m_tempLeftPosAdd--;
						m_tempRightPosAdd--;
					}

					if (mouseY < 0)
					{

						// This reduces to pending left < 0, and the next test to pending right <
						// 0. Above the slider, narrowing stops at the committed range.
						if ((currentIndex - m_leftPosIndexRelative - m_tempLeftPosAdd) > (currentIndex - m_leftPosIndexRelative))
						{
							m_tempLeftPosAdd++;
						}
						if ((currentIndex + m_rightPosIndexRelative + m_tempRightPosAdd) < (currentIndex + m_rightPosIndexRelative))
						{
							m_tempRightPosAdd++;
						}
					}
					else if (mouseY > (sliderHeightHalf + sliderHeightHalf))
					{

						// This reduces to left count plus pending < 0, and the next test to the
						// same for the right. Below the slider, narrowing stops when an edge
						// reaches the current index.
						if ((currentIndex - m_leftPosIndexRelative - m_tempLeftPosAdd) > currentIndex)
						{
							m_tempLeftPosAdd++;
						}

						if ((currentIndex + m_rightPosIndexRelative + m_tempRightPosAdd) < currentIndex)
						{
							m_tempRightPosAdd++;
						}
					}
				}
			}
			// Stored on every call, including those the modulo test skips, so each gap is measured
			// from the previous call.
			m_beforeMouseYPos = mouseY;
		}

		/// <summary>
		/// ランダムレンジ移動用マウスのY座標を設定：スライダーがマウスでクリックされたときに発動させる
		/// </summary>
		public void SetMouseYPosition(int mouseY,int currentIndex)
		{
			// Recording the press Y makes the first MoveRandomRange gap start from it. The checks
			// below also fit the stored counts to the list for this index.
			m_beforeMouseYPos = mouseY;

			if ((currentIndex - m_leftPosIndexRelative) < 0)
			{
				m_leftPosIndexRelative = currentIndex;
			}

			if ((m_rightPosIndexRelative + currentIndex) > (m_positionList.Count - 1))
			{
				m_rightPosIndexRelative = (m_positionList.Count - 1) - currentIndex;
			}
		}

		/// <summary>
		/// ランダムレンジを決定する：この結果が内部の実数ランダムレンジに反映される
		/// </summary>
		public void CertainRandomRange(int currentIndex)
		{
			// On commit, the pending steps are added and negative counts are set to 0. The right
			// count is capped so that current + right stays within the list; the left count only
			// gets the floor at 0.
			m_bEditingRandomRange = false;

			m_leftPosIndexRelative += m_tempLeftPosAdd;
			m_rightPosIndexRelative += m_tempRightPosAdd;

			if(m_leftPosIndexRelative<0)
				m_leftPosIndexRelative = 0;
			if (m_rightPosIndexRelative < 0)
				m_rightPosIndexRelative = 0;

			if ((m_rightPosIndexRelative + currentIndex) > (m_positionList.Count - 1))
				m_rightPosIndexRelative = (m_positionList.Count - 1) - currentIndex;

			m_tempLeftPosAdd = 0;
			m_tempRightPosAdd = 0;
		}

		/// <summary>
		/// スライダー移動時のランダムレンジを整合性を持たせる処理
		/// </summary>
		public void AdjustmentForMovingThumb()
		{
			// Both counts end equal to the larger one: left 1 and right 3 become 3 and 3.
			if(m_leftPosIndexRelative < m_rightPosIndexRelative)
			{
				m_leftPosIndexRelative = m_rightPosIndexRelative;
			}
			if(m_rightPosIndexRelative < m_leftPosIndexRelative)
			{
				m_rightPosIndexRelative = m_leftPosIndexRelative;
			}
		}

		/// <summary>
		/// インデックスからランダムレンジを調整
		/// </summary>
		public void AdjustRandomRangeUsingCurrentIndex(int currentIndex, int beforeIndex)
		{
			// Both branches shift the counts by the gap, which keeps the edges at the same
			// absolute indices. Before 2, current 4, left 1 and right 2 give left 3 and right 0,
			// with the edges still at indices 1 and 4.
			int gap = currentIndex - beforeIndex;

			if(gap > 0)
			{
				m_leftPosIndexRelative += gap;
				m_rightPosIndexRelative -= gap;
			}
			else if(gap < 0)
			{
				m_leftPosIndexRelative += gap;
				m_rightPosIndexRelative -= gap;
			}
		}

		#endregion

	}
}
