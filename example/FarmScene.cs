// The host's part, in Unity's and the Android app's place: the game's scene built in code (sprites
// are blank placeholders), the typed lines that stand for clicks and frames, and what a player sees.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityGameFramework.Runtime;

/// <summary>
/// Calls must come in order: Build makes every object while Player's loaded flag is off, Start
/// shows the plots and loads the scene, and then Run and View may alternate. All state lives in the
/// stub's object list, PlayerPrefs and app activity, which Build resets.
/// </summary>
public static class FarmScene
{
    /// <summary>
    /// Builds a fresh scene and returns the nine plot entities, not yet shown.
    /// </summary>
    public static Entity[] Build()
    {
        // Reset empties the object list. Find returns the first match by name, so without it a
        // second Build would find the previous scene's objects.
        Player.Reset();
        // Reset also cleared the loaded flag, so no Awake runs for anything added here until
        // Player.Load in Start, by which time every field below is wired.
        Make("GameManager").AddComponent<UnityToAndroid>();
        GameObject title = Make("TitleView");
        title.AddComponent<TitleControl>();
        // View reads this "coin" label to print the coin line.
        title.AddComponent<TitleCoinShow>().coinNumTv = Label(title, "coin");
        GameObject order = Make("OrderView");
        // Labels fruit1 to fruit9 land at indexes 0 to 8, matching the 0-based slot that
        // OrderControl.editHomeList takes.
        order.AddComponent<OrderControl>().fruitNumTv = Enumerable.Range(1, 9).Select(i => Label(order, "fruit" + i)).ToArray();
        GameObject music = Make("Music_Background");
        MusicPlayerControl musicPlayer = music.AddComponent<MusicPlayerControl>();
        musicPlayer.btnAudio = music.AddComponent<AudioSource>();
        musicPlayer.getRewardAudio = music.AddComponent<AudioSource>();
        GameObject toast = Make("toast");
        // View finds the toast by this tag, not by name.
        toast.tag = "toast";
        toast.AddComponent<ToastManager>().toastTv = Label(toast, "text");
        // LandDataControl finds Form_land by name to reach its LandListEvent, so this object must
        // be named exactly so and stay active.
        GameObject form = Make("Form_land");
        form.AddComponent<LandListEvent>();
        form.AddComponent<FarmControl>();
        form.AddComponent<LandType>();
        BuildDialog();
        // Positions run 0 to 8, and the objects are named land1 to land9.
        return Enumerable.Range(0, 9).Select(i => BuildLand(form, i)).ToArray();
    }

    /// <summary>
    /// Shows the plot entities with their plot data, loads the scene and runs a frame.
    /// </summary>
    public static void Start(Entity[] lands)
    {
        // A plot that the plot list leaves out gets no entity shown.
        foreach (Entity land in lands)
        {
            // The entity Id is the 0-based position set in BuildLand.
            LandEntity data = LandListDataControl.GetIns().getLandData(land.Id);
            if (data != null)
            {
                // This runs before Player.Load, so no behaviour has had Awake yet when the plot
                // logic receives OnInit and OnShow.
                land.Show(data);
            }
        }
        // Only active objects are awoken here; the dialog panels, built inactive, get Awake and
        // OnEnable when SetActive(true) first shows them.
        Player.Load();
        // A zero-length frame runs every Start and one Update without moving any countdown.
        Player.Frame(0);
    }

    /// <summary>
    /// `OBJECT METHOD [ARG...]` calls that public method, or sets that property, on the object's
    /// component that has it; `wait SECONDS` runs that many one-second frames. A frame follows.
    /// As with a click in Unity, an exception is logged.
    /// </summary>
    public static void Run(string line)
    {
        // A blank line would make words[0] throw, which is caught and logged; Program skips blank
        // lines before calling this.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            if (words[0] == "wait")
            {
                // "wait 3" runs three one-second frames, and each frame's Fruit_Time.Update takes
                // 1 from a growing plot's countdown.
                for (int i = 0; i < int.Parse(words[1]); i++)
                {
                    Player.Frame(1);
                }
            }
            else
            {
                // Find sees only active objects, so a hidden panel cannot be targeted and the call
                // fails with a NullReferenceException. First throws if no component has a public
                // member with that exact, case-sensitive name.
                Component target = GameObject.Find(words[0]).GetComponents<Component>().First(c => c.GetType().GetMember(words[1]).Length > 0);
                // An overloaded method name makes GetMethod throw AmbiguousMatchException, which
                // is logged like any other failure.
                MethodInfo method = target.GetType().GetMethod(words[1]);
                if (method != null)
                {
                    // Each parameter is converted from the word after the method name with the
                    // invariant culture, so "land3 setSeedTypeData 3" passes the int 3. Missing
                    // words throw, and extra words are ignored.
                    method.Invoke(target, method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 2], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
                }
                else
                {
                    // A member that is neither a method nor a property, such as a field, leaves
                    // property null and is logged as a NullReferenceException.
                    PropertyInfo property = target.GetType().GetProperty(words[1]);
                    property.SetValue(target, Convert.ChangeType(words[2], property.PropertyType, CultureInfo.InvariantCulture));
                }
            }
        }
        catch (Exception e)
        {
            // Invoke wraps the game's own exception in a TargetInvocationException, so the inner
            // one is logged. Lookup and parse errors have no inner exception and are logged as
            // they are.
            Debug.Log(e.InnerException ?? e);
        }
        // Every line ends with a zero-length frame, so newly shown behaviours get their Start
        // before View runs.
        Player.Frame(0);
    }

    /// <summary>
    /// The coin title, each plot's shown overlay, the open dialog panels with their texts and icons,
    /// the last toast.
    /// </summary>
    public static string View()
    {
        StringBuilder view = new StringBuilder();
        // If nothing has set the text yet, it is null and the line prints as "coins " with nothing
        // after it.
        view.AppendLine("coins " + GameObject.Find("TitleView").GetComponent<TitleCoinShow>().coinNumTv.text);
        for (int i = 1; i <= 9; i++)
        {
            GameObject land = GameObject.Find("land" + i);
            // This takes the first overlay in the order they were added whose alpha is 1.
            // CanvasGroup starts at 1, so until the show control lowers the others, UnLockLand
            // wins. If every overlay has an alpha other than 1, First throws here, outside any
            // catch.
            GameObject shown = land.transform.GetComponentsInChildren<CanvasGroup>().First(g => g.alpha == 1).gameObject;
            // The growing overlay holds no text of its own, so the countdown shown is that of the
            // plot's "time" child, as hh:mm:ss.
            string shows = shown.name == "LockLandPlant" ? Shows(land.transform.GetComponentInChildren<Fruit_Time>().gameObject) : Shows(shown);
            view.AppendLine("land" + i + " " + shown.name + " " + shows);
        }
        GameObject dialog = GameObject.Find("dialog");
        // In this stub, GetComponentsInChildren also returns inactive children, so the filter
        // keeps only the dialog's direct, active panels, in the order they were created.
        foreach (Transform panel in dialog.transform.GetComponentsInChildren<Transform>().Where(t => t.parent == dialog.transform && t.gameObject.activeSelf && t.gameObject.name != "mask"))
        {
            view.AppendLine("dialog " + panel.gameObject.name + ": " + Shows(panel.gameObject));
        }
        view.AppendLine("toast " + GameObject.FindGameObjectWithTag("toast").GetComponent<ToastManager>().toastTv.text);
        return view.ToString();
    }

    /// <summary>
    /// Lists every Text first, then every Image's sprite name, each in depth-first order. For
    /// order_success this gives "num | cash | own | fruit2" once fruit 2 is set, and an unset
    /// sprite adds an empty entry.
    /// </summary>
    private static string Shows(GameObject obj)
    {
        return string.Join(" | ", obj.transform.GetComponentsInChildren<Text>().Select(t => t.text)
            .Concat(obj.transform.GetComponentsInChildren<Image>().Select(image => image.sprite?.name)));
    }

    private static void BuildDialog()
    {
        // The dialog root stays active, and every panel under it starts hidden.
        GameObject root = Make("dialog");
        DialogControl d = root.AddComponent<DialogControl>();
        // DialogControl's dialog field is the mask panel, which View leaves out.
        d.dialog = Panel(root, "mask");
        d.redPackPlan = Panel(root, "redPackPlan");
        d.get_coin = Panel(root, "get_coin");
        d.jiasu = Panel(root, "jiasu");
        d.jiasuGetNumtv = Label(d.jiasu, "getNum");
        d.jiasuNumTv = Label(d.jiasu, "videoNum");
        d.jiesuodikuai = Panel(root, "jiesuodikuai");
        d.goodsUnlockSprit = Icon(d.jiesuodikuai);
        // UnLockShw draws on the same icon as goodsUnlockSprit.
        d.jiesuodikuai.AddComponent<UnLockShw>().unLockSeedSprite = d.goodsUnlockSprit;
        d.jiesuodikuai.AddComponent<UnLockGoods>();
        d.coin_not_enough = Panel(root, "coin_not_enough");
        d.use_speed_water = Panel(root, "use_speed_water");
        d.jiasujiNumTv = Label(d.use_speed_water, "num");
        d.cloud_speed = Panel(root, "cloud_speed");
        d.cloudSpeedNumTv = Label(d.cloud_speed, "videoNum");
        d.homeWare = Panel(root, "homeWare");
        d.seed_not_enough = SeedPanel(root, "seed_not_enough", true);
        // Only the first seed panel gets a receive button.
        d.seedBtnReceive = Make("receive", d.seed_not_enough).AddComponent<Button>();
        d.seed_not_enough2 = SeedPanel(root, "seed_not_enough2", false);
        d.order_success = Panel(root, "order_success");
        d.ordergoods = Icon(d.order_success);
        d.shouhuotv = Label(d.order_success, "cash");
        d.duihuantv = Label(d.order_success, "own");
        d.order_fail = Panel(root, "order_fail");
        d.getGoodsDialog = Panel(root, "getGoodsDialog");
        d.getGoodsTitle = Label(d.getGoodsDialog, "title");
        d.goodsSprit = Icon(d.getGoodsDialog);
        d.orderReceiveDialog = Panel(root, "orderReceiveDialog");
        d.orderRedPackMoneyTv = Label(d.orderReceiveDialog, "money");
        d.orderRedPackMoneyBtnTv = Label(d.orderReceiveDialog, "button");
        d.get_box = Panel(root, "get_box");
        d.boxnum = Label(d.get_box, "videoNum");
    }

    /// <summary>
    /// The second seed panel has no video-count text.
    /// </summary>
    private static GameObject SeedPanel(GameObject root, string name, bool videoCount)
    {
        GameObject panel = Panel(root, name);
        Seed_Not_Enouth seed = panel.AddComponent<Seed_Not_Enouth>();
        seed.videoBuySeedPriceTv = Label(panel, "price");
        if (videoCount)
        {
            // On the second panel, videoBuySeedNumTv stays null.
            seed.videoBuySeedNumTv = Label(panel, "videoNum");
        }
        seed.seedNoSprite = Icon(panel);
        return panel;
    }

    private static Entity BuildLand(GameObject form, int position)
    {
        // Position 4 gives the name "land5" and, below, the entity Id 4.
        GameObject land = Make("land" + (position + 1), form);
        LandDataControl data = land.AddComponent<LandDataControl>();
        data.position = position;
        LandShowControl show = land.AddComponent<LandShowControl>();
        // The overlays' order decides which one View picks when several have alpha 1.
        show.UnLockLand = Overlay(land, "UnLockLand");
        show.WaitLockLand = Overlay(land, "WaitLockLand");
        show.LockLandPlant = Overlay(land, "LockLandPlant");
        show.LockLandPlantReward = Overlay(land, "LockLandPlantReward");
        show.LockLandUnPlant = Overlay(land, "LockLandUnPlant");
        LandUnLockControl unLock = land.AddComponent<LandUnLockControl>();
        unLock.position = position;
        unLock.mLandData = data;
        unLock.unLockPriceTv = Label(show.UnLockLand, "price");
        LandPlantControl plant = land.AddComponent<LandPlantControl>();
        plant.position = position;
        plant.mLandData = data;
        LandRewardControl reward = land.AddComponent<LandRewardControl>();
        reward.position = position;
        reward.mLandData = data;
        // The getFruit object starts hidden.
        reward.getFruit = Make("getFruit", land, false);
        // Fruit_Time reaches LandShowControl through transform.parent, so the "time" object must
        // be a direct child of the plot. Its Awake reads the Text added on the line after this.
        GameObject time = Make("time", land);
        time.AddComponent<Text>();
        time.AddComponent<Fruit_Time>();
        Entity entity = land.AddComponent<Entity>();
        entity.Id = position;
        // Entity.Show takes the first EntityLogic on this same object.
        land.AddComponent<NewLand_Logic>();
        return entity;
    }

    private static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject obj = new GameObject(name);
        // A null parent makes the object a root.
        obj.transform.parent = parent?.transform;
        // Inactive objects are skipped by Find and get no Awake until they are activated.
        obj.SetActive(active);
        return obj;
    }

    private static GameObject Panel(GameObject root, string name)
    {
        return Make(name, root, false);
    }

    private static Text Label(GameObject parent, string name)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    private static GameObject Overlay(GameObject land, string name)
    {
        GameObject overlay = Make(name, land);
        overlay.AddComponent<CanvasGroup>();
        return overlay;
    }

    /// <summary>
    /// A WareItem with blank sprites: nine seeds, nine fruits, one speed-up item.
    /// </summary>
    private static GameObject Icon(GameObject parent)
    {
        GameObject icon = Make("icon", parent);
        WareItem item = icon.AddComponent<WareItem>();
        // The icon's own Image shows the sprite, and View prints that sprite's name.
        item.goodsImage = icon.AddComponent<Image>();
        item.goodsNumTv = Label(icon, "num");
        // setSeedType(3) picks seedSprites[2], named "seed3".
        item.seedSprites = Sprites("seed", 9);
        item.fruitSprites = Sprites("fruit", 9);
        item.jsjSprites = Sprites("jsj", 1);
        return icon;
    }

    private static Sprite[] Sprites(string kind, int count)
    {
        // A count of 9 gives names from kind1 to kind9, one per 1-based id.
        return Enumerable.Range(1, count).Select(i => new Sprite { name = kind + i }).ToArray();
    }
}
