/*
 * Starts Zenmetu music; each of two buttons plays the click sound, then either calls cCom's
 * GotoClear1 or shows PaneClear2.
 */
using UnityEngine;

public class GM08Ep01 : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        AudioManager.instance.PlayBGM(AudioManager.BGM.Zenmetu);
    }

    public void OnNextEp1_1()
    {

        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);

        cCom.instance.GotoClear1();

    }

    public void OnNextEp1_2()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);

        cCom.instance.ShowPanel(cCom.Panel.PaneClear2);
    }
}
