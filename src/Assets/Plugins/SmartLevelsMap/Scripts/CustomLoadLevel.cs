using UnityEngine;

namespace Assets.Plugins.SmartLevelsMap.Scripts {
    /// <summary>
    /// Sits on the map object beside LevelNumber, LoadCustomLevel2 and EnableTimed.
    /// </summary>
    public class CustomLoadLevel : MonoBehaviour {

        /// <summary>
        /// Opens the play menu of the level LevelNumber last sent, through LoadCustomLevel2.
        /// </summary>
        public void LoadCustomLevel() {
            LoadCustomLevel2 loader = GetComponent<LoadCustomLevel2>();
            loader.FillList();
            loader.TryInvokeToSetLevel();
        }
    }
}
