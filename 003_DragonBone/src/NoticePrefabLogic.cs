/*
 * Count badge: applies the edge texture from IconAtlas at start and shows the number only when
 * positive.
 */
using UnityEngine;

public class NoticePrefabLogic : MonoBehaviour
{
    public UILabel laber;

    public UITexture texture;

    private void Start()
    {
        TexTexture textureByName = Singleton<TextureAtlasMG>.Ins.getTextureByName("edge", "IconAtlas", null);
        if (textureByName != null)
        {
            textureByName.setUITexture(this.texture);
        }
    }

    /// <summary>
    /// Zero or negative counts deactivate the badge object itself: 0 hides it, 4 shows 4.
    /// </summary>
    public void SetNoticeNum(int num)
    {
        if (num <= 0)
        {
            base.gameObject.SetActive(false);
        }
        else
        {
            this.laber.text = num.ToString();
            base.gameObject.SetActive(true);
        }
    }

    private void Update()
    {
    }
}
