/*
 * Decides on Start whether the shop shows sale prices and rescales the price objects to either the
 * sale layout or the regular one, recording the outcome in Stuff.sale_today. A sale is shown only
 * on Saturday or Sunday by the local clock, and only when Stuff.mg_player_array[0] is at least
 * 39500 and Stuff.mg_bin_array[1] differs from a fixed value.
 */
using System;
[System.Serializable()]
public class Sale_Control : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// The three arrays are walked in step by index, so sale_prices and strikeouts need at least as
    /// many non-null entries as normal_prices; the constructor makes each one 8 long.
    /// </summary>
    public UnityEngine.GameObject[] normal_prices;

    public UnityEngine.GameObject[] sale_prices;

    public UnityEngine.GameObject[] strikeouts;

    public UnityEngine.GameObject sale_title;

    public UnityEngine.GameObject sale_panel;

    public int day_of_week;

    public Sale_Control()
    {
        this.normal_prices = new UnityEngine.GameObject[8];
        this.sale_prices = new UnityEngine.GameObject[8];
        this.strikeouts = new UnityEngine.GameObject[8];
    }

    public virtual void Awake()
    {
        // DayOfWeek counts Sunday as 0 and Saturday as 6. It is read once in Awake, so a scene
        // left open past midnight keeps the earlier day.
        this.day_of_week = ((int)System.DateTime.Now.DayOfWeek);
    }

    public virtual void Start()
    {
        // mg_player_array[0] is the total that achievement_nextbutton turns into player_level;
        // 39500 falls in its level 8 band.
        if (Stuff.mg_player_array[0] >= 39500 && Stuff.mg_bin_array[1] != 73896123)
        {
            if (this.day_of_week == 0 || this.day_of_week == 6)
            {
                this.ShowSales();
            }
            else
            {
                this.NoSale();
            }
        }
        else
        {
            this.NoSale();
        }
    }

    public virtual void ShowSales()
    {
        Stuff.sale_today = true;
        // A Vector2 assigned to localScale becomes a Vector3 with a z of 0.
        this.sale_title.transform.localScale = new UnityEngine.Vector2(60, 60);
        for (int a = 0; a < this.normal_prices.Length; a++)
        {
            UnityEngine.Vector3 pricePos = this.normal_prices[a].transform.localPosition;
            pricePos.y = -25;
            this.normal_prices[a].transform.localPosition = pricePos;
            this.normal_prices[a].transform.localScale = new UnityEngine.Vector2(32, 32);
            this.sale_prices[a].transform.localScale = new UnityEngine.Vector2(46, 46);
            this.strikeouts[a].transform.localScale = new UnityEngine.Vector2(45, 50);
        }
    }

    public virtual void NoSale()
    {
        Stuff.sale_today = false;
        // Moves the sale panel to a fixed local position; ShowSales never sets this position, so
        // on sale days the panel keeps the one the scene gave it.
        this.sale_panel.transform.localPosition = new UnityEngine.Vector3(-850, 2000, -20);
        this.sale_title.transform.localScale = new UnityEngine.Vector2(0, 0);
        for (int a = 0; a < this.normal_prices.Length; a++)
        {
            UnityEngine.Vector3 pricePos = this.normal_prices[a].transform.localPosition;
            pricePos.y = 0;
            this.normal_prices[a].transform.localPosition = pricePos;
            this.normal_prices[a].transform.localScale = new UnityEngine.Vector2(40, 40);
            this.sale_prices[a].transform.localScale = new UnityEngine.Vector2(0, 0);
            this.strikeouts[a].transform.localScale = new UnityEngine.Vector2(0, 0);
        }
    }
}
