/*
 * Sets currentLevel to 1 on Awake and asks LevelsMap to go to that level.
 */
using UnityEngine;

namespace Assets.Plugins.SmartLevelsMap.Scripts {
    public class GameAwake : MonoBehaviour {
        private static IMapProgressManager _mapProgressManager = new PlayerPrefsMapProgressManager();
        private static LevelsMap _instance;

        public int currentLevel;
        
        public MapLevel MapLevelPrefab;

        void Awake() {
            currentLevel = 1;
            LoadLastLevel(currentLevel);
        }

        void Start() {
        }

        void Update() {
        }

        public void LoadLastLevel(int lvl) {
            // Passes the currentLevel field, not lvl, to LevelsMap.GoToLevel.
            LevelsMap.GoToLevel(currentLevel);
        }
    }
}
