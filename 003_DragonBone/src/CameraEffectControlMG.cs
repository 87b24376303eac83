/*
 * Plays a skill-cast camera effect. PlayCastSkillCameraEffect moves the hero onto the
 * SkillSpecialCamera layer, shows a gray block made from a prefab in Awake, and starts a short
 * slow-motion coroutine; when that ends, time speed, block and layer are restored. Ins returns the
 * stored instance, or creates a new GameObject with this component on first use. Play and
 * PlayUICamera pass straight on to CameraMove.
 */
using UnityEngine;
using System.Collections;

public class CameraEffectControlMG : MonoBehaviour
{
    static CameraEffectControlMG m_Ins = null;
    public static CameraEffectControlMG Ins
    {
        get
        {
            if (null != m_Ins)
            {
                return m_Ins;
            }
            GameObject OnewGo = new GameObject();
            m_Ins = OnewGo.AddComponent<CameraEffectControlMG>();
            return m_Ins;
        }
    }

    private GameObject GrayBlockGameobject = null;

    void Awake()
    {
        Object oGrayBlockgo = Resources.Load("Prefab/UI/CameraEffect/CaneraEffectGrayBlock") as GameObject;
        GrayBlockGameobject = (GameObject)Instantiate(oGrayBlockgo);
        GrayBlockGameobject.SetActive(false);
    }


    void Start()
    {
        
    }

    protected IEnumerator SlowSpeedPlay()
    {
        Time.timeScale = 0.1f;
        // WaitForSeconds runs on scaled time, so at scale 0.1 this 0.05 s wait lasts about 0.5 s
        // of real time.
        yield return new WaitForSeconds(0.05f);
        Time.timeScale = 1;
        CancelCameraEffect();
    }

    GameObject currentHero;
	private void CancelCameraEffect()
    {
        GrayBlockGameobject.SetActive(false);
        NGUITools.SetLayer(currentHero, LayerMask.NameToLayer("Default"));
        currentHero = null;
    }

    public void PlayCastSkillCameraEffect(GameObject hero)
    {
        this.StopCoroutine("SlowSpeedPlay");
        // A hero left on the special layer by a cancelled earlier run is put back on Default
        // first.
        if (null != currentHero)
        {
            NGUITools.SetLayer(currentHero, LayerMask.NameToLayer("Default"));
        }
        currentHero = hero;
        GrayBlockGameobject.SetActive(true);
        NGUITools.SetLayer(hero, LayerMask.NameToLayer("SkillSpecialCamera"));
        // Starting by string lets StopCoroutine("SlowSpeedPlay") cancel it, so a new call replaces
        // the previous one.
        this.StartCoroutine("SlowSpeedPlay");
    }


    public void Play(int iCmd = 0)
    {

        CameraMove.Play(iCmd);
    }

    public void PlayUICamera()
    {
        CameraMove.PlayUICamera();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
