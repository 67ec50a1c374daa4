/*
 * Declares a sound category whose nine RetroSound properties keep no storage of their own: each
 * reads and writes the inherited m_soundDictionay under a string key. Each key repeats the name
 * given in that property's RetroSoundAttribute. The module attribute tags the assembly with the
 * same name as the namespace.
 */
using Retro.Data;
using Retro.Data.CustomAttribute;

[module: Retro.Data.CustomAttribute.RetroDll("DLC_Character")]

namespace DLC_Character
{
    [RetroCategoryAttribute("Character", 2, typeof(Character))]
    public class Character : RetroCategory
    {
		/// <summary>
		/// The key string is written separately from the attribute name, so renaming a sound means
		/// changing both strings to keep them matching.
		/// </summary>
		[RetroSoundAttribute("Bumper",1)]
		public RetroSound Bumper
        {
            // A value set through Bumper is the entry the base class holds under "Bumper".
            get { return m_soundDictionay["Bumper"]; }
            set { m_soundDictionay["Bumper"] = value; }
        }
	
		[RetroSoundAttribute("Crush",2)]
		public RetroSound Crush
        {
            get { return m_soundDictionay["Crush"]; }
            set { m_soundDictionay["Crush"] = value; }
        }
	
		[RetroSoundAttribute("Fall",3)]
		public RetroSound Fall
        {
            get { return m_soundDictionay["Fall"]; }
            set { m_soundDictionay["Fall"] = value; }
        }
	
		[RetroSoundAttribute("Hit",4)]
		public RetroSound Hit
        {
            get { return m_soundDictionay["Hit"]; }
            set { m_soundDictionay["Hit"] = value; }
        }
	
		[RetroSoundAttribute("Hurt",5)]
		public RetroSound Hurt
        {
            get { return m_soundDictionay["Hurt"]; }
            set { m_soundDictionay["Hurt"] = value; }
        }
	
		[RetroSoundAttribute("Invincible",6)]
		public RetroSound Invincible
        {
            get { return m_soundDictionay["Invincible"]; }
            set { m_soundDictionay["Invincible"] = value; }
        }
	
		[RetroSoundAttribute("Jump",7)]
		public RetroSound Jump
        {
            get { return m_soundDictionay["Jump"]; }
            set { m_soundDictionay["Jump"] = value; }
        }
	
		[RetroSoundAttribute("Run",8)]
		public RetroSound Run
        {
            get { return m_soundDictionay["Run"]; }
            set { m_soundDictionay["Run"] = value; }
        }
	
		/// <summary>
		/// The attribute numbers run 1 to 9 in declaration order with none repeated, so a sound
		/// added after Slide would take 10 to keep that sequence.
		/// </summary>
		[RetroSoundAttribute("Slide",9)]
		public RetroSound Slide
        {
            get { return m_soundDictionay["Slide"]; }
            set { m_soundDictionay["Slide"] = value; }
        }
    }
}
