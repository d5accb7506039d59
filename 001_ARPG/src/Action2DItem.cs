/*
 * An item slot showing a card texture loaded by id, the item name and an owned count. setNum shows
 * a count badge above 1 and hides it at 1. At 0 or below it also restores the placeholder texture
 * captured in Awake, disables the button, hides the name, shows the Empty marker and dims the
 * button sprite.
 */
using UnityEngine;

public class Action2DItem : MonoBehaviour 
{

    public GameObject Icon;
    public GameObject Num;
    public GameObject Empty;
    public UILabel    Name;
    public UIButtonScale Btn;
    public UISprite BtnSpr;

    private UITexture IconTex;
    private UILabel   NumLabel;
    private GameObject badge;
    private Texture empty;

    // Use this for initialization
    void Awake ()
    {
        // Guard so the setup runs once, whether Unity calls Awake or setItem or setNum calls it
        // first.
        if(IconTex == null)
        {
            IconTex = Icon.GetComponent<UITexture>();
            NumLabel = Num.GetComponent<UILabel>();
            badge = Num.transform.parent.gameObject;
            // The texture assigned before any load, kept as the "not owned" image.
            empty = IconTex.mainTexture;
            Empty.SetActive(false);
        }
    }

    public void setItem(int id, int num, string name)
    {
        // 初期処理
        if (IconTex == null)
        {
            Awake();
        }
        setTexture(id);
        setNum(num);
        Name.text = name;
    }

    private void setTexture(int id)
    {
        // For example, id 12 gives "Card/card_s_12.png".
        string path = string.Format( "Card/card_s_{0}.png", id );
        // The texture is set inside the loader's callback, not by this call itself.
        AssetbundleLoader2.getInstance().Load(path, (Object obj) => 
        {
            // テクスチャ取得
            this.IconTex.mainTexture = (Texture) obj;        
        });
    }

    public void setNum(int n)
    {
        // 初期処理
        if (IconTex == null)
        {
            Awake();
        }

        // 所持個数によって処理を分ける
        if (n > 1)
        {
            NumLabel.text = n.ToString();
            badge.SetActive(true);
        }
        else
        {
            badge.SetActive(false);

            // 非所持
            if (n <= 0)
            {
                IconTex.mainTexture = empty;
                Btn.enabled = false;
                Name.transform.parent.gameObject.SetActive(false);
                Empty.SetActive(true);
                BtnSpr.color = new Color(0.50f, 0.50f, 0.50f, 0.40f);
            }
        }
    }
}
