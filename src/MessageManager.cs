/*
 * Shows messages in one panel: ShowMessege writes the text and then activates the panel, and
 * HidePanel deactivates it. Callers reach it through the static instance, which keeps the first
 * one registered.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageManager : MonoBehaviour
{
    public GameObject panel;
    public Text message;
    public static MessageManager instance;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }
    private void ShowPanel()
    {
        panel.SetActive(true);
    }
    public void HidePanel()
    {
        panel.SetActive(false);
    }

    public void ShowMessege(string msg)
    {        
        message.text = msg;
        ShowPanel();
    }

}
