/*
 * Turns a parameter's steps into a list of entries. Each entry has a display string and a 0–1
 * slider position: a centre plus a band half a step wide on each side. The constructor picks
 * numeric or string steps from the parameter's display type and sets the current step from its
 * default. After that, callers move the current step by slider position or by keyboard, and read
 * positions back for drawing or for the random range. The current step is the only state that
 * changes after construction, and members read or write it as an index into the list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using tsugiSynth;

namespace Retro.Managing.Slider
{
    public class SliderValueDataManager
    {
		#region === Private Members ===
		/// <summary>
		/// 内部に保持するステップ毎の情報
		/// </summary>
		private List<ValueData> m_valueDataList;

		/// <summary>
		/// 現在のステップ
		/// </summary>
		private int m_currentStep;
		#endregion

		#region === Public Properties ===
		/// <summary>
		/// プロパティアクセス：現在のステップのget set
		/// </summary>
		public int CurrentStep { get { return this.m_currentStep; } set { this.m_currentStep = value; } }

		/// <summary>
		/// プロパティ：現在スライダーの文字値
		/// </summary>
		public string CurrentValue { get { return m_valueDataList[m_currentStep].Value; } }

		/// <summary>
		/// プロパティ：現在スライダー位置情報を%で返す
		/// </summary>
		public float GetCurrentPosition { get { return m_valueDataList[m_currentStep].CenterPosition; } }
		#endregion

		#region === Constructor ===
		/// <summary>
		/// SliderValueDataManagerクラスのコンストラクタ
		/// </summary>
		public SliderValueDataManager(MetaParameter param)
		{
			m_valueDataList = new List<ValueData>();

			//Stepの数の情報を見極め、ステップの数と中心スライダー位置を保持する。
			switch (param.DisplayType)
			{
				// A display type not listed here leaves the list empty; CurrentValue and
				// GetCurrentPosition then throw when they index it.
				case MetaParameter.StepType.OTHERWISE://整数型と小数型には同じ処理を適用
				case MetaParameter.StepType.FLOAT:
					AddNotStringValueData(param.Steps,param.MaxStepValue, param.MinStepValue, param.Default);
					break;
				case MetaParameter.StepType.STRING:
					AddStringValueData(param.StepStrings.ToArray(), param.Default);
					break;
			}
		}
		#endregion

		#region === Public Methods ===
		/// <summary>
		/// 引数に与えられたスライダーの位置情報を元に、ステップ数の更新を行う。
		/// </summary>
		public void SetCurrentStepFromPosition(float sliderPosPer)
		{
			foreach (var v in m_valueDataList)
			{
				// Steps are checked in order, so a position on the shared edge of two bands
				// selects the lower step; if no band matches, the current step stays as it was.
				if (sliderPosPer >= v.MinPosition && sliderPosPer <= v.MaxPosition)
				{
					// The index is looked up again by value, so if two steps share a display
					// string, the first one wins.
					m_currentStep = m_valueDataList.FindIndex(mv => { return mv.Value == v.Value; });
					break;
				}
			}
		}

		/// <summary>
		/// ステップの中心スライダー位置情報をランダムレンジ内とのみ参照し、引数で返す
		/// </summary>
		public float[] GetPositionListInRandomRange(float left, float right)
		{
			List<float> ret = new List<float>();

			foreach (var v in m_valueDataList)
			{
				// Both bounds are inclusive, so a centre exactly at an edge counts as inside.
				if (v.CenterPosition >= left && v.CenterPosition <= right)
				{
					ret.Add(v.CenterPosition);
				}
			}

			return ret.ToArray();
		}

		/// <summary>
		/// キーボードの左右キーから現在ステップを調整する。
		/// </summary>
		public void SetCurrentStepFromKeyboard(bool isNegative)
		{
			if (isNegative == false)
			{
				m_currentStep++;
			}
			else{
				m_currentStep--;
			}

			// On an empty list, Count - 1 is -1, and the check below then sets the step to 0.
			if (m_currentStep > (m_valueDataList.Count - 1))
			{
				m_currentStep = m_valueDataList.Count - 1;
			}

			if (m_currentStep < 0)
			{
				m_currentStep = 0;
			}
		}

		/// <summary>
		/// 中心スライダー位置のListを返す
		/// </summary>
		public List<float> GetCenterPositionList()
		{
			List<float> ret = new List<float>();

			foreach (var v in m_valueDataList)
			{
				ret.Add(v.CenterPosition);
			}

			return ret;
		}
		#endregion

		#region === Private Methods ===
		/// <summary>
		/// 浮動小数点型や整数型のステップを初期化する。
		/// </summary>
		private void AddNotStringValueData(float steps, float maxValue, float minValue, string defaultValue)
		{
            // https://stackoverflow.com/questions/1157249/convert-string-to-float-in-c-sharp
            // 小数点が使えない場合は、コンマを使うコードになっていた。一応このようにして完璧なInvariantにcastすることはしておく
			float stepAddValue = 1.0f / (steps - 1);
			// Example: 5 steps from 0 to 100 give a position step of 0.25 and a value step of 25,
			// so the strings 0, 25, 50, 75 and 100 sit at 0, .25, .5, .75 and 1.
			float rangeValue = (maxValue - minValue) / (steps - 1);

			for (int i = 0; i < steps; i++)
			{
				m_valueDataList.Add(new ValueData((rangeValue * i + minValue).ToString(), stepAddValue * i, stepAddValue));
            }

			if (defaultValue != string.Empty)
			{
				m_currentStep = m_valueDataList.FindIndex(v =>
				{
					// The default goes through the same ToString and Round as the step values, so
					// both strings are formatted alike. A default matching no step falls back to
					// step 0 below.
					return v.Value == ValueData.Round(float.Parse(defaultValue, CultureInfo.InvariantCulture).ToString());
				});
			}
			else
			{
				m_currentStep = 0;
			}

			// FindIndex returns -1 for a default that matches no step, so the first step is used;
			// a default that is not numeric has already made float.Parse throw.
			if (m_currentStep == -1)
				m_currentStep = 0;
		}

		/// <summary>
		/// 与えられた文字列配列からステップデータを作成する。
		/// </summary>
		private void AddStringValueData(string[] strings, string defaultValue)
		{
			// Positions depend only on how many strings there are: three strings sit at 0, .5 and
			// 1.
			float stepAddValue = 1.0f / (strings.Length - 1);

			for (int i = 0; i < strings.Length; i++)
			{
				m_valueDataList.Add(new ValueData((strings[i]), stepAddValue * i, stepAddValue));
			}

			if (defaultValue != string.Empty)
			{
				m_currentStep = m_valueDataList.FindIndex(v =>
				{
					return v.Value == defaultValue;
				});
			}
			else
			{
				m_currentStep = 0;
			}

			if (m_currentStep == -1)
				m_currentStep = 0;
		}
		#endregion

		#region === Private Class ===
		/// <summary>
		/// 各ステップ情報を有する。
		/// </summary>
		private class ValueData
		{
			#region === Private Members ===
			/// <summary>
			/// 各ステップ文字列情報
			/// </summary>
			private string m_value;

			/// <summary>
			/// 各中心スライダー位置情報
			/// </summary>
			private float m_centerPos;

			/// <summary>
			/// 各ステップの最小スライダー位置情報
			/// </summary>
			private float m_minPos;

			/// <summary>
			/// 各ステップの最大スライダー位置情報
			/// </summary>
			private float m_maxPos;
			#endregion

			#region === Public Properties ===
			/// <summary>
			/// プロパティ：文字列情報
			/// </summary>
			public string Value { get { return m_value; } }

			/// <summary>
			/// プロパティ：中心スライダー位置情報
			/// </summary>
			public float CenterPosition { get { return m_centerPos; } }

			/// <summary>
			/// プロパティ：最大スライダー位置情報
			/// </summary>
			public float MaxPosition { get { return m_maxPos; } }

			/// <summary>
			/// プロパティ：最小スライダー位置情報
			/// </summary>
			public float MinPosition { get { return m_minPos; } }
			#endregion

			#region === Constructor ===
			/// <summary>
			/// ValueDataクラスのコンストラクタ
			/// </summary>
			public ValueData(string value, float centerPos, float stepAddValue)
			{
				m_value = Round(value);
				m_centerPos = centerPos;
				// Each band reaches half a step on each side and is clamped to [0, 1]. Centre .25
				// with step .25 gives .125 to .375, and centre 0 gives 0 to .125.
				m_minPos = (centerPos - stepAddValue / 2);
				m_maxPos = (centerPos + stepAddValue / 2);

				if (m_minPos <= 0)
					m_minPos = 0;

				if (m_maxPos >= 1.0f)
					m_maxPos = 1.0f;
			}
			#endregion

			#region === Private Methods ===
			/// <summary>
			/// 引数で与えられた文字列を小数第二位までに制限する→そのあと返す
			/// </summary>
			public static string Round(string source)
			{
				string ret = source;
				string[] judge = ret.Split('.');

				// A string is reparsed only when the text after its last dot is longer than two
				// characters. With no dot, the whole string counts, so "100" is reparsed and comes
				// back unchanged.
				if(judge.Length !=0 && judge.Last().Length > 2)
				{
					float conv;
					if (float.TryParse(ret, out conv))
					{
						// Rounds to two places, so 0.3333 becomes 0.33. Strings that do not parse
						// as floats, such as step names, are returned unchanged.
						ret = Math.Round(conv, 2).ToString();
					}
				}

				return ret;
			}
			#endregion
		}
		#endregion

	}
}
