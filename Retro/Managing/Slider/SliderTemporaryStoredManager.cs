/*
 * Stores slider data by category name and then sound name in a two-level dictionary, with at most
 * one entry per parameter name in each list. Reads never create keys. Writes create any missing
 * level and update a matching entry in place.
 */
using System.Collections.Generic;
using Retro.Data;

namespace Retro.Managing.Slider
{
	public class SliderTemporaryStoredManager
	{
		#region === Private Members ===
		/// <summary>
		/// カテゴリ名
		/// → サウンド名
		/// → 一時保存データのリスト
		/// </summary>
		private Dictionary<string, Dictionary<string, List<SliderTemporaryData>>> m_temporaryDataDictionary;
		#endregion

		#region === Constuctor ===
		/// <summary>
		/// SliderTemporaryStoredManagerクラスのコンストラクタ
		/// </summary>
		public SliderTemporaryStoredManager()
		{
			m_temporaryDataDictionary = new Dictionary<string, Dictionary<string, List<SliderTemporaryData>>>();
		}
		#endregion

		#region === Public Methods ===
		/// <summary>
		/// カテゴリ名、サウンド名に紐付いた一時保存データを取得する。nullの可能性は低いと考えたので、
		/// デフォルトの空のリストを返す。
		/// </summary>
		public List<SliderTemporaryData> GetTempDatas(string categoryName, string soundName)
		{
			if (m_temporaryDataDictionary.ContainsKey(categoryName))
			{
				if (m_temporaryDataDictionary[categoryName].ContainsKey(soundName))
				{
					// The stored list itself is returned, so a caller's changes to it change the
					// store; the empty list returned for a missing key is new and is not stored.
					return m_temporaryDataDictionary[categoryName][soundName];
				}
			}

			return new List<SliderTemporaryData>();
		}

		/// <summary>
		/// カテゴリ名、サウンド名に紐付いた一時保存データを登録する。無ければ追加。今あれば、今あるものを更新。
		/// </summary>
		public void AddTempDatas(string categoryName, string soundName, SliderTemporaryData data)
		{
			if (m_temporaryDataDictionary.ContainsKey(categoryName))
			{
				if (m_temporaryDataDictionary[categoryName].ContainsKey(soundName))
				{
					// Entries match by ParamName. A match keeps its own object and only takes the
					// new SliderPosData, so data itself is not stored in that case.
					int index = m_temporaryDataDictionary[categoryName][soundName].FindIndex(d =>
					{
						return (d.ParamName == data.ParamName);
					});

					if (index != -1)
					{
						m_temporaryDataDictionary[categoryName][soundName][index].UpdateStoredData(data.SliderPosData);
					}
					else
					{
						m_temporaryDataDictionary[categoryName][soundName].Add(data);
					}
				}
				else
				{
					m_temporaryDataDictionary[categoryName].Add(soundName, new List<SliderTemporaryData>());
					m_temporaryDataDictionary[categoryName][soundName].Add(data);
				}
			}
			else
			{
				// Dictionary keys cannot be null, so a null category or sound name makes
				// ContainsKey or Add throw.
				m_temporaryDataDictionary.Add(categoryName, new Dictionary<string, List<SliderTemporaryData>>());
				m_temporaryDataDictionary[categoryName] = new Dictionary<string, List<SliderTemporaryData>>();
				m_temporaryDataDictionary[categoryName].Add(soundName, new List<SliderTemporaryData>());
				m_temporaryDataDictionary[categoryName][soundName].Add(data);
			}
		}


		#endregion
	}
}
