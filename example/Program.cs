using System;
using System.Collections.Generic;
using System.Linq;
using android.content;
using com.quatemex.booster;
using com.unity3d.player;
using RalbeTia;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part for the scripts in src/. It builds the scene as the scene file
/// would set it, runs frames and clicks buttons from its input.
/// </summary>
public static class Program
{
    /// <summary>
    /// Seconds a frame.
    /// </summary>
    public const float Step = 1f / 32;
    public static AdsPanelScript Panel;
    public static Text Points;
    public static LoadingCircleScript1 Circle;

    /// <summary>
    /// Arguments Name=value set Init's field Name, or else are extras of the launch intent. Then
    /// each input line is "wait N" (seconds), MCR or MCNR (the plug-in calls back), or a button's
    /// name to click.
    /// </summary>
    public static void Main(string[] args)
    {
        Build(args);
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Input(line.Trim());
            Print();
        }
    }

    /// <summary>
    /// Builds the scene and runs its first frame.
    /// </summary>
    public static void Build(params string[] args)
    {
        SceneManager.Clear();
        var intent = new Intent();
        UnityPlayer.currentActivity.setIntent(intent);
        var init = new GameObject("Init").AddComponent<Init>();
        foreach (var pair in args.Select(a => a.Split('=', 2)))
        {
            var field = typeof(Init).GetField(pair[0]);
            if (field == null)
            {
                intent.putExtra(pair[0], pair[1]);
            }
            else
            {
                field.SetValue(init, field.FieldType == typeof(bool) ? (object) bool.Parse(pair[1]) : pair[1]);
            }
        }

        Panel = new GameObject("AdsPanel").AddComponent<AdsPanelScript>();
        Panel.Button_AvailableColor = Color.green;
        Panel.Button_NotAvailableColor = Color.grey;
        Panel.Text_AvailableColor = Color.black;
        Panel.Text_NotAvailableColor = Color.white;
        new GameObject("RefreshButton").AddComponent<Button>();

        var clicks = new GameObject("Clicks").AddComponent<Clicks>();
        AddButton("Inter", clicks.BtnInter);
        AddButton("Rewarded", clicks.BtnRewarded);
        AddButton("Video", clicks.BtnVideo);
        AddButton("Banner", clicks.BtnBanner);
        AddButton("HideBanner", clicks.BtnHideBanner);
        AddButton("Test", clicks.BtnTest);

        Points = new GameObject("PointsText").AddComponent<Text>();
        Points.text = "Points";
        new GameObject("PointsMessage").AddComponent<ChangeCMTextScript>().Text = Points;
        Circle = new GameObject("LoadingCircle").AddComponent<LoadingCircleScript1>();
        SceneManager.Frame(Step);
    }

    public static void Input(string line)
    {
        if (line.StartsWith("wait "))
        {
            for (var frame = 0; frame < float.Parse(line.Substring(5)) / Step; frame++)
            {
                SceneManager.Frame(Step);
            }
            return;
        }
        var button = GameObject.Find(line)?.GetComponent<Button>();
        if (line == "MCR" || line == "MCNR")
        {
            ZGTC.Answer(line);
        }
        else if (button != null)
        {
            button.onClick.Invoke();
        }
        else
        {
            Console.WriteLine("no button " + line);
        }
        SceneManager.Frame(Step);
    }

    static void AddButton(string name, Action click)
    {
        new GameObject(name).AddComponent<Button>().onClick.AddListener(click);
    }

    /// <summary>
    /// A line a row of the ads panel: its name, then each button's label and whether it is
    /// coloured available.
    /// </summary>
    public static IEnumerable<string> PanelRows()
    {
        foreach (Transform row in Panel.transform)
        {
            var line = row.gameObject.name + ":";
            foreach (Transform cell in row)
            {
                foreach (Transform button in cell)
                {
                    if (button.gameObject.GetComponent<Button>() != null)
                    {
                        var available = button.gameObject.GetComponent<Image>().color.Equals(Panel.Button_AvailableColor);
                        line += " [" + button.gameObject.GetComponentInChildren<Text>().text + (available ? " available]" : " -]");
                    }
                }
            }
            yield return line;
        }
    }

    static void Print()
    {
        Console.WriteLine("--- ads panel\n" + string.Join("\n", PanelRows()));
        Console.WriteLine("--- points: " + Points.text);
        Console.WriteLine("--- loading circle: " + Circle.transform.eulerAngles.z + " degrees");
        Console.WriteLine("--- banner shows: " + EvveRex.BannerIsShowed());
    }
}
