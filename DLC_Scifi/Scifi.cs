/*
 * Marks this module as DLC_Scifi and defines a Scifi category whose six sound properties each read
 * and write one entry of the inherited m_soundDictionay, keyed by the same string as its
 * RetroSound attribute.
 */
[module: Retro.Data.CustomAttribute.RetroDll("DLC_Scifi")]

namespace DLC_Scifi
{
	using Retro.Data;
	using Retro.Data.CustomAttribute;

	[RetroCategory("Scifi", 5, typeof(Scifi))]
	public class Scifi : RetroCategory
	{

		#region Related Noise

		/// <summary>
		/// Each property's dictionary key must match the name in its RetroSound attribute; the
		/// attributes' second arguments run 1 through 6 across the six properties.
		/// </summary>
		[RetroSound("Alien", 1)]
		public RetroSound Alien
		{
			get { return m_soundDictionay["Alien"]; }
			set { m_soundDictionay["Alien"] = value; }
		}

		[RetroSound("Interference", 2)]
		public RetroSound Interference
		{
			get { return m_soundDictionay["Interference"]; }
			set { m_soundDictionay["Interference"] = value; }
		}

		[RetroSound("InvaderMoves", 3)]
		public RetroSound InvaderMoves
		{
			get { return m_soundDictionay["InvaderMoves"]; }
			set { m_soundDictionay["InvaderMoves"] = value; }
		}

		[RetroSound("Portal", 4)]
		public RetroSound Portal
		{
			get { return m_soundDictionay["Portal"]; }
			set { m_soundDictionay["Portal"] = value; }
		}

		[RetroSound("Robot", 5)]
		public RetroSound Robot
		{
			get { return m_soundDictionay["Robot"]; }
			set { m_soundDictionay["Robot"] = value; }
		}

		[RetroSound("SpaceshipUfo", 6)]
		public RetroSound SpaceshipUfo
		{
			get { return m_soundDictionay["SpaceshipUfo"]; }
			set { m_soundDictionay["SpaceshipUfo"] = value; }
		}

		#endregion Related Noise
	}
}
