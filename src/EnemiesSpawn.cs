/*
 * Activates one enemy spawn object for the current level when the scene starts. The level number
 * saved under the PlayerPrefs key "LevelCount" picks the entry, with level n mapping to array
 * index n - 1 for levels 1 to 30. Any other value, such as 0 when the key was never saved,
 * activates nothing. Objects are only switched on here, never off, so whatever the scene already
 * has active stays active.
 */
using UnityEngine;
using UnityEngine.UI;
public class EnemiesSpawn : MonoBehaviour
{

    private int levelNumber;
    /// <summary>
    /// Filled in the Inspector; level 30 reads index 29, so the array needs at least as many
    /// entries as the highest level that can be saved, or the lookup throws an index error.
    /// </summary>
    public GameObject[] spawnLevels;
    // Use this for initialization
    void Start()
    {
        // Read once at start, so a change to the saved level takes effect only when this component
        // starts again.
        levelNumber = PlayerPrefs.GetInt("LevelCount");
        // Every case is the same mapping, e.g. level 7 activates spawnLevels[6]; a value outside 1
        // to 30 matches no case and nothing happens.
        switch (levelNumber)
        {
            case 1:
                spawnLevels[0].SetActive(true);
                break;
            case 2:
                spawnLevels[1].SetActive(true);
                break;
            case 3:
                spawnLevels[2].SetActive(true);
                break;
            case 4:
                spawnLevels[3].SetActive(true);
                break;
            case 5:
                spawnLevels[4].SetActive(true);
                break;
            case 6:
                spawnLevels[5].SetActive(true);
                break;
            case 7:
                spawnLevels[6].SetActive(true);
                break;
            case 8:
                spawnLevels[7].SetActive(true);
                break;
            case 9:
                spawnLevels[8].SetActive(true);
                break;
            case 10:
                spawnLevels[9].SetActive(true);
                break;
            case 11:
                spawnLevels[10].SetActive(true);
                break;
            case 12:
                spawnLevels[11].SetActive(true);
                break;
            case 13:
                spawnLevels[12].SetActive(true);
                break;
            case 14:
                spawnLevels[13].SetActive(true);
                break;
            case 15:
                spawnLevels[14].SetActive(true);
                break;
            case 16:
                spawnLevels[15].SetActive(true);
                break;
            case 17:
                spawnLevels[16].SetActive(true);
                break;
            case 18:
                spawnLevels[17].SetActive(true);
                break;
            case 19:
                spawnLevels[18].SetActive(true);
                break;
            case 20:
                spawnLevels[19].SetActive(true);
                break;
            case 21:
                spawnLevels[20].SetActive(true);
                break;
            case 22:
                spawnLevels[21].SetActive(true);
                break;
            case 23:
                spawnLevels[22].SetActive(true);
                break;
            case 24:
                spawnLevels[23].SetActive(true);
                break;
            case 25:
                spawnLevels[24].SetActive(true);
                break;
            case 26:
                spawnLevels[25].SetActive(true);
                break;
            case 27:
                spawnLevels[26].SetActive(true);
                break;
            case 28:
                spawnLevels[27].SetActive(true);
                break;
            case 29:
                spawnLevels[28].SetActive(true);
                break;
            case 30:
                spawnLevels[29].SetActive(true);
                break;
        }

    }


}
