/*
 * Backs one row in the mail list. It holds the mail's data and email index and swaps the row
 * background between a highlighted sprite and an idle sprite. On the first selection it also
 * changes the mail icon, and a later deselection does not change the icon back.
 */
using UnityEngine;
using Cmd;

public class MailEmailItem : MonoBehaviour
{
    public UILabel titleLabel;
    public UILabel senderLabel;
    public UISprite mailSymbol;
    public UILabel dateLabel;
    public UISprite BackgroundSprit;
    private bool _isSelected;
    private bool _hasSelected;
    public OnItemSelected onItemSelected;
    public Email_Response MailInfor;   //邮件的相关信息
    public string emailidx;  //邮件的唯一索引
    
    void Awake()
    {
    }

    void OnDestroy()
    { 
    }

    void Start()
    {

    }

    /// <summary>
    /// Selecting a row shows the highlighted background. The icon swap runs only on the first
    /// selection, because _hasSelected stays true after that.
    /// </summary>
    public void SetSelected(bool isSelected)
    {
        _isSelected = isSelected;
        if (_isSelected)
        {
            BackgroundSprit.spriteName = "layer_34";
            if (_hasSelected)
            {
                return;
            }
            hasSelectedState();
        }
        else
        {
            BackgroundSprit.spriteName = "layer_75_3";
        }
    }

    /// <summary>
    /// Press feedback applies only while the row is not selected, so releasing a selected row keeps
    /// its highlight.
    /// </summary>
    void OnPress(bool isDown)
    {
        if (_isSelected)
        {
            return;
        }
        if (isDown)
        {
            BackgroundSprit.spriteName = "layer_34";
        }
        else
        {
            BackgroundSprit.spriteName = "layer_75_3";
        }
    }

    private void hasSelectedState()
    {
        mailSymbol.spriteName = "Mail_s_01";
        _hasSelected = true;
    }

    public void SetData(Email_Response mailInfor)
    {
        MailInfor = mailInfor;
    }

    public delegate void OnItemSelected(MailEmailItem slot);
}
