/*
 * Starts Kakkoii music. One button stops the music before GotoClear1; the other switches to
 * Sabishii, shows PaneClear2 and tweens imageYuki to EndPos with DOTween over three seconds.
 */
using DG.Tweening;
using UnityEngine;

public class GM09Ep02 : MonoBehaviour
{
    public GameObject imageYuki;
    public GameObject EndPos;

    // Start is called before the first frame update
    void Start()
    {
        AudioManager.instance.PlayBGM(AudioManager.BGM.Kakkoii);
    }

    public void OnNextEp1_1()
    {

        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        AudioManager.instance.StopBGM();

        cCom.instance.GotoClear1();

    }

    public void OnNextEp1_2()
    {
        AudioManager.instance.PlaySE(AudioManager.SE.OnButton);
        AudioManager.instance.PlayBGM(AudioManager.BGM.Sabishii);

        cCom.instance.ShowPanel(cCom.Panel.PaneClear2);

        // Storing the position as a Vector2 drops z, so DOMove targets a z of zero.
        Vector2 pos = EndPos.transform.position;
        imageYuki.transform.DOMove(pos, 3f);

    }
}
