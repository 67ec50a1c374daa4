/*
 * Holds the currently selected sound patch as a category string and a sound string, both set from
 * outside, and turns them into file and display names. Initialize fills a list of five category
 * names and a parallel list of five sound-name lists; the list at index i belongs to category i,
 * in the same order. GetCorrectCategoryName and GetCorrectSoundName map a few alternate spellings
 * onto the names used in those lists and pass any other value through. The two formatting methods
 * join the two mapped results.
 */
using System.Collections.Generic;

namespace Retro.Data
{
    internal static class PatchInfo
    {
        #region Property
        public static string CurrentCategory = "";
        public static string CurrentSound = "";

        private static List<string> m_categories = null;
        private static List<List<string>> m_sounds = null;


        #endregion


        #region Method
        public static void Initialize()
        {
            m_categories = new List<string>() { "Weapons", "Character", "Items", "Events", "SciFi" };
            m_sounds = new List<List<string>>();

            m_sounds.Add(new List<string>() { "Blunt", "Bomb", "Barrel", "Bullet", "Earthquake", "Explode", "Laser", "Punch", "Rocket", "Whip" });
            m_sounds.Add(new List<string>() { "Bumper", "Crush", "Fall", "Hit", "Hurt", "Invincible", "Jump", "Run", "Slide" });
            m_sounds.Add(new List<string>() { "Bullet", "Coins", "Medpack", "Object", "PowerUp", "Shield" });
            m_sounds.Add(new List<string>() { "Chest", "GameOver", "GoNextScene", "LevelUp", "RPG", "Shooter" });
            m_sounds.Add(new List<string>() { "Alien", "Interference", "Invader", "Portal", "Robot", "UFO" });


        }

        public static string GetDefaultFileName()
        {
            // Example: CurrentCategory "Collectable" and CurrentSound "Coin" give "Items_Coins"
            // here, and "Items - Coins" from GetWaveFileGenre.
            return GetCorrectCategoryName() + "_" + GetCorrectSoundName();
        }
        public static string GetWaveFileGenre()
        {
            return GetCorrectCategoryName() + " - " + GetCorrectSoundName();
        }


        public static string GetCorrectCategoryName()
        {
            // Comparisons are exact and case-sensitive, so "Scifi" becomes "SciFi" but "SCIFI" is
            // returned unchanged. An empty string is also returned unchanged.
            if (CurrentCategory == "Collectable")
                return "Items";
            else if (CurrentCategory == "Scifi")
                return "SciFi";
            else if (CurrentCategory == "Event")
                return "Events";
            else
                return CurrentCategory;
        }

        public static string GetCorrectSoundName()
        {
            if (CurrentSound == "BreakBarrel")
                return "Barrel";
            else if (CurrentSound == "ExplodeBip")
                return "Explode";
            else if (CurrentSound == "Ammunation")
                return "Bullet";
            else if (CurrentSound == "Coin")
                return "Coins";
            else if (CurrentSound == "NextLevel")
                return "LevelUp";
            else if (CurrentSound == "InvaderMoves")
                return "Invader";
            else if (CurrentSound == "SpaceshipUfo")
                return "UFO";
            else
                return CurrentSound;
        }
        
        #endregion
    }
}
