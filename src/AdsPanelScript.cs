/*
 * Builds a panel of ad buttons, one row per sponsor, once SponsorManager.I reports IsInit, and
 * recolours the buttons whenever the refresh button is pressed. Start forces the four colours
 * opaque, hooks the refresh button and starts a coroutine that polls until IsInit before calling
 * BuildAdsButtons. Building parses each "sponsor type" string, groups the entries by sponsor and
 * keeps every button in Buttons, named exactly like its source string. Refresh resets all buttons
 * to the unavailable look, finds each available string's button by that name and gives it the
 * available colours and a click listener that shows that ad.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class AdsPanelScript : MonoBehaviour
    {
    public Color Button_NotAvailableColor;
    public Color Button_AvailableColor;
    public Color Text_NotAvailableColor;
    public Color Text_AvailableColor;
    public int ButtonFontSize = 25;
    /// <summary>
    /// Filled only by BuildAdsButtons and never cleared, so the name lookup in Refresh and the
    /// reset loops cover every button built.
    /// </summary>
    List<GameObject> Buttons = new List<GameObject>() ;
    
    private void Start()
    {
        // A Color field left unset in the Inspector is fully transparent, so alpha is forced to 1
        // to keep buttons and labels visible whatever colour was picked.
        Button_NotAvailableColor.a = 1f;
        Button_AvailableColor.a = 1f;
        Text_NotAvailableColor.a = 1f;
        Text_AvailableColor.a = 1f;
        
        try {
            // If no object is named RefreshButton, Find returns null and GetComponent throws; the
            // catch logs it, and the panel still builds but can never be refreshed.
            GameObject.Find("RefreshButton").GetComponent<Button>().onClick.AddListener(() =>
                {
                    Refresh();
                }
            );
        } catch (Exception e) {Debug.Log("UNITY: add refresh listener error: " + e.Message);}
        
        StartCoroutine(BuildCoroutine());
    }

    IEnumerator BuildCoroutine()
       {
        // If IsInit never becomes true, this loop keeps waiting and no buttons are ever built.
        while (!SponsorManager.I.IsInit)
        {
            Debug.Log("UNITY ... wait");
            yield return new WaitForSeconds(2);
        }
        
        BuildAdsButtons();
    }
    private void Update()
    {
    }

    /// <summary>
    /// One parsed entry of the sponsor list: the part before the first space and the part after it.
    /// </summary>
    class Ad
    {
        public string Sponsor;
        public string Type;
    }
    
    void BuildAdsButtons()
    {
        Debug.Log("UNITY .. build buttons");
        
        try
        {
            var raw_list = SponsorManager.I.AllSponsors;
            var ads_list = new List<Ad>();
            
            Debug.Log("UNITY: raw_list count: " + raw_list.Count);
            
            foreach (var sponsor_type in raw_list)
            {
                // An entry such as "net1 Video" gives Sponsor "net1" and Type "Video"; words after
                // the second are dropped, and an entry with no space makes data[1] throw, which
                // the outer catch logs and which stops building all remaining rows.
                var data = sponsor_type.Split(' ');
                ads_list.Add(new Ad {Sponsor = data[0], Type = data[1]});
            }
            
            // Grouping keeps the order in which each sponsor first appears, so rows follow the
            // order of the source list.
            var groups =
                from ads in ads_list
                group ads by ads.Sponsor
                into g
                select new
                {
                    Name = g.Key,
                    Count = g.Count(),
                    Ads = from ads
                        in g
                        select ads
                };
            
            Debug.Log("UNITY: groups count: " + groups.Count());
            
            foreach (var sponsor in groups)
            {
                // The Row prefab is used for the outer row, the label box and the button box, so
                // it must carry Image, LayoutElement and HorizontalLayoutGroup components for the
                // lines below to work.
                var row = (GameObject) Instantiate(Resources.Load("UI_Prefabs/Row"), transform);
                row.name = sponsor.Name;
                
                var sponsor_name_container = (GameObject) Instantiate(Resources.Load("UI_Prefabs/Row"), row.transform);
                sponsor_name_container.name = sponsor.Name + "_label";
                sponsor_name_container.GetComponent<Image>().color = Color.white;
                sponsor_name_container.GetComponent<LayoutElement>().minWidth = 100;
                
                var sponsor_name_obj = (GameObject) Instantiate(Resources.Load("UI_Prefabs/Text"), sponsor_name_container.transform);
                var sponsor_name = sponsor_name_obj.GetComponent<Text>();
                sponsor_name.text = sponsor.Name;
                sponsor_name.fontSize = 30;
                sponsor_name.color = Color.black;

                var buttons_container = (GameObject) Instantiate(Resources.Load("UI_Prefabs/Row"), row.transform);
                buttons_container.name = sponsor.Name + "_buttons";
                // The label box keeps at least 100 units of width while this flexible box takes
                // the rest of the row for the buttons.
                buttons_container.GetComponent<LayoutElement>().flexibleWidth = 100;
                buttons_container.GetComponent<HorizontalLayoutGroup>().spacing = 3;
                
                foreach (var stype in sponsor.Ads)
                {
                    var button = (GameObject) Instantiate(Resources.Load("UI_Prefabs/Button"), buttons_container.transform);
                    // Rebuilt as "Sponsor Type", the same form as the source string, which is what
                    // Refresh matches against AvailableSponsors.
                    button.name = stype.Sponsor + " " + stype.Type;
                    Buttons.Add(button);
                    
                    // Every button starts in the unavailable look with no listener; only Refresh
                    // adds one.
                    button.GetComponent<Image>().color = Button_NotAvailableColor;
                    var text = button.GetComponentInChildren<Text>();
                    text.text = stype.Type;
                    text.fontSize = ButtonFontSize;
                    text.color = Text_NotAvailableColor;
                }
            }
        }
        catch (Exception e)
        {
            Debug.Log("UNITY: buildButtons main : " + e.Message + " ::: " + e.StackTrace);   
        }
    }
    
    void Refresh()
    {
        if (SponsorManager.I.IsInit)
        {
            // Resetting first greys out buttons that are no longer available and removes old
            // listeners; without it each Refresh would stack another listener and one click would
            // show the ad several times.
            ResetButtons();
            
            var list = SponsorManager.I.AvailableSponsors;
            
            Debug.Log("UNITY available sponsors count: " + list.Count);
            
            foreach (var ad in list)
            {
                try
                {
                    // If no button has this name, Find returns null and the next line throws; the
                    // catch logs it and the loop goes on to the next entry.
                    var ad_button = Buttons.Find(b => b.name == ad);

                    ad_button.GetComponent<Image>().color = Button_AvailableColor;
                    ad_button.GetComponentInChildren<Text>().color = Text_AvailableColor;
                    
                    ad_button.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        // Only the colour changes; the listener stays until the next Refresh, so
                        // further clicks still call ShowAd.
                        ad_button.GetComponent<Image>().color = Button_NotAvailableColor; //show as it was click
                        SponsorManager.I.ShowAd(ad);
                    });
                } catch (Exception e) {Debug.Log("UNITY refresh cycle error: " + e.Message);}
            }
        }
    }

    void ClearAllListeners()
    {
        try
        {
            foreach (var b in Buttons)
            {
                try
                {
                    // RemoveAllListeners clears only listeners added from code, which is how
                    // Refresh adds them; ones set up in the Inspector would remain.
                    b.GetComponent<Button>().onClick.RemoveAllListeners();
                } catch (Exception e) {Debug.Log("UNITY_ClearAllListeners cycle error: " + e.Message);}
            }
        }
        catch (Exception e) {Debug.Log("UNITY_ClearAllListeners error: " + e.Message);}
    }
    
    void ResetButtons()
    {
        Debug.Log("UNITY reset buttons");
        
        ClearAllListeners();
        
        //clear
        foreach (var b in Buttons)
        {
            try
            {
                b.GetComponent<Image>().color = Button_NotAvailableColor;
                b.GetComponentInChildren<Text>().color = Text_NotAvailableColor;
            } catch (Exception e) {Debug.Log("UNITY reset buttons cycle error: " + e.Message);}
        }
    }
}
