using UnityEngine;
using UnityEngine.UI;

public class BestScoreText : MonoBehaviour
{
    public Text textToEdit;
    // Start is called before the first frame update
    void Start()
    {
        // Shows 0 when no score is saved. It is read only once.
        textToEdit.text = PlayerPrefs.GetInt("HighScore").ToString();
    }

    
}
