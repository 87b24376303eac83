/*
 * Draws one maze entry in the maze list and handles clicks on it. SetItemData fills the name,
 * description and image from a BraveConfig. It then uses the weekday digit in OpenTime and the
 * player's tries against the VIP entry limit plus resets to show availability. OnClick repeats the
 * same checks and then shows an error, asks the owner to reset through _deleReset, or opens
 * MazeChildPanel. RefreshUiData and RevertBuyWithBraveId let MazePanelLogic redraw the slot and
 * replay a click after a reset.
 */
using System;
using UnityEngine;

public class MazeItemSlot : MonoBehaviour
{
    public UILabel MazeName;
    public UITexture _texture;
    public UILabel IntoCount;
    public UISprite SpriteCount;
    public UISprite Sptite;
    public UILabel DecLabel;
    /// <summary>
    /// Set by the owner before SetItemData; it receives the maze ID when the player clicks with no
    /// tries left.
    /// </summary>
    public Action<int> _deleReset;
    private BraveConfig config;

    public void SetItemData(BraveConfig _config)
    {
        this.config = _config;
        this.MazeName.text = Localization.instance.Get(this.config.LevelName);
        this.DecLabel.text = Localization.instance.Get(this.config.Miaoshu);
        TexTexture textureByName = Singleton<TextureAtlasMG>.Ins.getTextureByName(this.config.InsetName, this.config.InsetAtlas, null);
        textureByName.setUITexture(this._texture);
        DateTime now = DateTime.Now;
        // OpenTime holds a digit per weekday, with Sunday as the most significant of seven and
        // Saturday last, and zero means closed. num is 10 raised to 6 minus the day. Thursday
        // gives 100, so for OpenTime 1111100 the digit is 11111 % 10 = 1 (open). Friday gives
        // 111110 % 10 = 0 (closed).
        int num = (int) Math.Pow(10.0, 6 - ((int) now.DayOfWeek));
        if (((this.config.OpenTime / num) % 10) == 0)
        {
            // On a closed day the slot greys out, disables its collider so it cannot be clicked,
            // and shows the config's tip text.
            this.SpriteCount.gameObject.SetActive(false);
            this.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.MazeName.color = new Color(0.5f, 0.5f, 0.5f);
            this._texture.color = new Color(0.5f, 0.5f, 0.5f);
            this.IntoCount.text = Localization.instance.Get(_config.Tips);
        }
        else
        {
            // barveInfos must already hold an entry for this ID, or the indexer throws.
            int resetTime = Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[this.config.ID].ResetTime;
            int vIPData = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.BraveMazeMaxEnterTimes);
            int triedTime = Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[this.config.ID].TriedTime;
            // Allowed entries are the VIP entry limit plus purchased resets, e.g. limit 3 and 1
            // reset give 4, shown as 2/4 after two tries.
            if (triedTime >= (vIPData + resetTime))
            {
                this.IntoCount.text = Localization.instance.Get("level_yongzhemigong_reset");
            }
            else
            {
                this.IntoCount.text = triedTime.ToString() + "/" + (vIPData + resetTime).ToString();
            }
            // Maze IDs tied to a menu system are greyed when that system is closed, but they keep
            // their collider.
            if (((this.config.ID == 130200003) && !Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.LostZone, false)) || (((this.config.ID == 130200004) && !Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.GemMaze, false)) || ((this.config.ID == 130200002) && !Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.BraveMazeJuRen, false))))
            {
                this.closeZone();
            }
        }
    }

    public void RefreshUiData()
    {
        this.SetItemData(this.config);
    }

    public void RevertBuyWithBraveId(int braveId)
    {
        // Only the slot whose maze was just reset replays its click.
        if (braveId == this.config.ID)
        {
            this.OnClick();
        }
    }

    private void closeZone()
    {
        this.MazeName.color = new Color(0.5f, 0.5f, 0.5f);
        this._texture.color = new Color(0.5f, 0.5f, 0.5f);
    }

    private void OnClick()
    {
        DateTime now = DateTime.Now;
        int num = (int) Math.Pow(10.0, 6 - ((int) now.DayOfWeek));
        // Same weekday digit test as in SetItemData, using the clock at click time.
        if (((this.config.OpenTime / num) % 10) == 0)
        {
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(this.config.ErrorText), null, null);
        }
        else if (((this.config.ID == 130200002) && !Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.BraveMazeJuRen, true)) || (((this.config.ID == 130200003) && !Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.LostZone, true)) || ((this.config.ID == 130200004) && !Singleton<SystemMG>.Ins.GetSystemIfOpen(MaimSceneMenuType.GemMaze, true))))
        {
        }
        else
        {
            int vIPData = Singleton<GlobalMG>.Ins.m_VIPController.GetVIPData(VIPDataType.BraveMazeMaxEnterTimes);
            int resetTime = Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[this.config.ID].ResetTime;
            int triedTime = Singleton<DataCenter>.Ins.m_BraveMazeData.barveInfos[this.config.ID].TriedTime;
            // With no tries left, the owner handles the reset offer; otherwise the maze detail
            // panel opens with this config.
            if (triedTime >= (vIPData + resetTime))
            {
                if (this._deleReset != null)
                {
                    this._deleReset(this.config.ID);
                }
            }
            else
            {
                GameObject panel = UiFactory.Ins.ShowModalUI(UiPrefabName.MazeChildPanel, false, UIEffectType.None);
                MazeChildPanelLogic component = panel.GetComponent<MazeChildPanelLogic>();
                component.SetData(this.config);
            }
        }
    }
}
