/*
 * Plays the button sound and loads the scSelect scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class cArigatou : MonoBehaviour
{
    public void PushSelectButton()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);

        SceneManager.LoadScene("scSelect");

    }
}
