/*
 * Sets this object's UITexture from a named sprite in a sheet looked up through TextureAtlasMG. It
 * does so once in Awake and again whenever UpdateTexture is ticked.
 */
using UnityEngine;


/// <summary>
/// Awake and Update also run in the editor, so ticking UpdateTexture in the inspector refreshes the
/// texture there.
/// </summary>
[ExecuteInEditMode]
public class UITextureSelector : MonoBehaviour
{

    public string SpriteSheetPath;
    public string StringSpriteSheet;
    public string StringSprite;

    private UITexture _CurrentTexture;
    public bool UpdateTexture;

    public void Awake()
    {
        this._UpdateTexture();
    }

    #region PRIVATE METHODS

    private void _UpdateTexture()
    {
        this._CurrentTexture = this.GetComponent<UITexture>();
        TexTexture _Sprite;
        // An empty path is passed on as null.
        if ( string.IsNullOrEmpty(this.SpriteSheetPath) )        
            _Sprite = Singleton<TextureAtlasMG>.Ins.getTextureByName(this.StringSprite ,this.StringSpriteSheet, null);        
        else
            _Sprite = Singleton<TextureAtlasMG>.Ins.getTextureByName(this.StringSprite, this.StringSpriteSheet, this.SpriteSheetPath);

        // If no texture is found, the current one stays.
        if (_Sprite != null)
            _Sprite.setUITexture(this._CurrentTexture);
    }    

    #endregion

    public void Update()
    {
        if (this.UpdateTexture)
        {
            this._UpdateTexture();
            // Cleared after one refresh, so each tick causes a single update.
            this.UpdateTexture = false;
        }
    }

}
