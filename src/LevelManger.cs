using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelManger : MonoBehaviour
{

    public Button[] level;
    public Sprite lock_image;
    // Start is called before the first frame update
    void Start()
    {
        int levelat = PlayerPrefs.GetInt("level", 1);
        // The saved level is the count of unlocked buttons; e.g. level 3 leaves buttons 0 to 2
        // usable and locks those from index 3 on.
        for (int i = levelat; i < level.Length; i++)
        {
            level[i].GetComponent<Image>().sprite = lock_image;
            level[i].interactable = false;
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Level_onbtnclicked(int a)
    {
        
            // The argument is a build index, not a position in the button array.
            SceneManager.LoadScene (a);
        
    }
}
