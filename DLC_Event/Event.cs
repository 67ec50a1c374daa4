/*
 * Declares an Event sound category for the module tagged DLC_Event. It exposes six RetroSound
 * properties, each read from and written to m_soundDictionay, which is inherited from
 * RetroCategory. Each property's dictionary key is the same string as the first argument of its
 * RetroSoundAttribute.
 */
using Retro.Data.CustomAttribute;
using Retro.Data;


[module: Retro.Data.CustomAttribute.RetroDll("DLC_Event")]

namespace DLC_Event
{
    /// <summary>
    /// The attribute names the category "Event", gives it the number 4, and passes the Event type
    /// itself.
    /// </summary>
    [RetroCategoryAttribute("Event", 4, typeof(Event))]
    public class Event : RetroCategory
    {
        /// <summary>
        /// The getter and setter use the same literal key, "Chest", which matches this attribute's
        /// name, so a rename must change all three strings together.
        /// </summary>
        [RetroSoundAttribute("Chest", 1)]
        public RetroSound Chest
        {
            get
            {
                return m_soundDictionay["Chest"];
            }
            set
            {
                m_soundDictionay["Chest"] = value;
            }
        }

        [RetroSoundAttribute("GameOver", 2)]
        public RetroSound GameOver
        {
            get
            {
                return m_soundDictionay["GameOver"];
            }
            set
            {
                m_soundDictionay["GameOver"] = value;
            }
        }

        /// <summary>
        /// The number arguments of the sound attributes rise from 1 to 6 in declaration order.
        /// </summary>
        [RetroSoundAttribute("GoNextScene", 3)]
        public RetroSound GoNextScene
        {
            get
            {
                return m_soundDictionay["GoNextScene"];
            }
            set
            {
                m_soundDictionay["GoNextScene"] = value;
            }
        }

        [RetroSoundAttribute("NextLevel", 4)]
        public RetroSound NextLevel
        {
            get
            {
                return m_soundDictionay["NextLevel"];
            }
            set
            {
                m_soundDictionay["NextLevel"] = value;
            }
        }

        [RetroSoundAttribute("RPG", 5)]
        public RetroSound RPG
        {
            get
            {
                return m_soundDictionay["RPG"];
            }
            set
            {
                m_soundDictionay["RPG"] = value;
            }
        }

        [RetroSoundAttribute("Shooter", 6)]
        public RetroSound Shooter
        {
            get
            {
                return m_soundDictionay["Shooter"];
            }
            set
            {
                // A value set here is what the getter returns, because both use the "Shooter" key.
                m_soundDictionay["Shooter"] = value;
            }
        }
    }


}
