/*
 * Marks this module with the name "DLC_Weapons" and declares one sound category, Weapons, with ten
 * named sound slots. Each property reads and writes an entry in the inherited m_soundDictionay,
 * keyed by the same string as its RetroSoundAttribute name, so the property and the dictionary
 * always refer to the same stored RetroSound. The attribute numbers run 1 to 10 in declaration
 * order.
 */
[module: Retro.Data.CustomAttribute.RetroDll("DLC_Weapons")]

namespace DLC_Weapons
{
    using Retro.Data;
    using Retro.Data.CustomAttribute;

    /// <summary>
    /// The category attribute gives the name "Weapons", the number 1 and the class's own type.
    /// </summary>
    [RetroCategoryAttribute("Weapons", 1, typeof(Weapons))]
    public class Weapons:RetroCategory
    {
        [RetroSoundAttribute("Blunt", 1)]
        public RetroSound Blunt
        {
            // The dictionary key must match the attribute's name exactly; renaming only one of
            // them makes the property use a different entry from the one its attribute names.
            get { return m_soundDictionay["Blunt"]; }
            set { m_soundDictionay["Blunt"] = value; }
        }
        
        [RetroSoundAttribute("Bomb", 2)]
        public RetroSound Bomb
        {
            get { return m_soundDictionay["Bomb"]; }
            set { m_soundDictionay["Bomb"] = value; }
        }
        
        [RetroSoundAttribute("BreakBarrel", 3)]
        public RetroSound BreakBarrel
        {
            get { return m_soundDictionay["BreakBarrel"]; }
            set { m_soundDictionay["BreakBarrel"] = value; }
        }

        [RetroSoundAttribute("Bullet", 4)]
        public RetroSound Bullet
        {
            get { return m_soundDictionay["Bullet"]; }
            set { m_soundDictionay["Bullet"] = value; }
        }

        [RetroSoundAttribute("Earthquake", 5)]
        public RetroSound Earthquake
        {
            get { return m_soundDictionay["Earthquake"]; }
            set { m_soundDictionay["Earthquake"] = value; }
        }

        [RetroSoundAttribute("ExplodeBip", 6)]
        public RetroSound ExplodeBip
        {
            get { return m_soundDictionay["ExplodeBip"]; }
            set { m_soundDictionay["ExplodeBip"] = value; }
        }

        [RetroSoundAttribute("Laser", 7)]
        public RetroSound Laser
        {
            get { return m_soundDictionay["Laser"]; }
            set { m_soundDictionay["Laser"] = value; }
        }

        [RetroSoundAttribute("Punch", 8)]
        public RetroSound Punch
        {
            get { return m_soundDictionay["Punch"]; }
            set { m_soundDictionay["Punch"] = value; }
        }

        [RetroSoundAttribute("Rocket", 9)]
        public RetroSound Rocket
        {
            get { return m_soundDictionay["Rocket"]; }
            set { m_soundDictionay["Rocket"] = value; }
        }

        /// <summary>
        /// Whip has the highest number, 10; a new sound added after it would take 11 to continue
        /// the sequence.
        /// </summary>
        [RetroSoundAttribute("Whip", 10)]
        public RetroSound Whip
        {
            get { return m_soundDictionay["Whip"]; }
            set { m_soundDictionay["Whip"] = value; }
        }
    }
}
