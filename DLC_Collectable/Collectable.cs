/*
 * Declares a sound category with six sound properties: Ammunation, Coin, Medpack, Object, PowerUp
 * and Shield. Each property reads and writes the inherited m_soundDictionay entry whose key
 * matches its name. The assembly, the class and each property carry Retro.Data attributes.
 */
using Retro.Data;
using Retro.Data.CustomAttribute;

[module: Retro.Data.CustomAttribute.RetroDll("DLC_Collectable")]

namespace DLC_Collectable
{
    [RetroCategoryAttribute("Collectable", 3, typeof(Collectable))]
    public class Collectable : RetroCategory
    {
        /// <summary>
        /// Adds no setup of its own; sound storage comes from RetroCategory.
        /// </summary>
        public Collectable() : base() { }

        /// <summary>
        /// The attribute's name string, the property name and the dictionary key are identical;
        /// keep all three equal when renaming.
        /// </summary>
        [RetroSoundAttribute("Ammunation", 1)]
        public RetroSound Ammunation
        {
            // Goes through the inherited m_soundDictionay, so the property stores no value of its
            // own.
            get { return m_soundDictionay["Ammunation"]; }
            set { m_soundDictionay["Ammunation"] = value; }
        }


        [RetroSoundAttribute("Coin", 2)]
        public RetroSound Coin
        {
            get { return m_soundDictionay["Coin"]; }
            set { m_soundDictionay["Coin"] = value; }
        }


        [RetroSoundAttribute("Medpack", 3)]
        public RetroSound Medpack
        {
            get { return m_soundDictionay["Medpack"]; }
            set { m_soundDictionay["Medpack"] = value; }
        }

        [RetroSoundAttribute("Object", 4)]
        public RetroSound Object
        {
            get { return m_soundDictionay["Object"]; }
            set { m_soundDictionay["Object"] = value; }
        }

        
        /// <summary>
        /// The attribute numbers run 1 through 6 in declaration order.
        /// </summary>
        [RetroSoundAttribute("PowerUp", 5)]
        public RetroSound PowerUp
        {
            get { return m_soundDictionay["PowerUp"]; }
            set { m_soundDictionay["PowerUp"] = value; }
        }


        [RetroSoundAttribute("Shield", 6)]
        public RetroSound Shield
        {
            get { return m_soundDictionay["Shield"]; }
            set { m_soundDictionay["Shield"] = value; }
        }
    }
}
