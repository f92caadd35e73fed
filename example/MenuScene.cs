using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The engine's part for the main menu: builds the menu scene's objects as the scene would, runs
/// ManagerNew, presses its buttons from typed commands and prints what a player would see.
/// </summary>
public class MenuScene
{
    /// <summary>
    /// The component Build creates; Run writes its fields and presses its methods, and Print reads
    /// it.
    /// </summary>
    public ManagerNew Menu;
    /// <summary>
    /// Set once the first frame has run, so Start runs a single time even across several Run calls.
    /// </summary>
    bool started;

    /// <summary>
    /// The public instance fields of ManagerNew, shared by Build, Run's field lookups and Print.
    /// </summary>
    static readonly FieldInfo[] Fields = typeof(ManagerNew).GetFields(BindingFlags.Instance | BindingFlags.Public);

    /// <summary>
    /// Lengths for the Object arrays the script leaves empty; such an array whose name is missing
    /// here makes the lookup in Build throw KeyNotFoundException.
    /// </summary>
    static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
    {
        { "SubPaintButtons", 4 }, { "CarTypeButtons", 4 }, { "CarTypeTexts", 4 }, { "Cars", 7 },
        { "AllChallangesButtons", 5 }, { "AmeatuerButtons", 13 },
    };

    /// <summary>
    /// Each name must be a public GameObject field of ManagerNew, or the GetField lookup below
    /// yields null and Build fails.
    /// </summary>
    static readonly string[] Inactive =
    {
        "FreeCoins", "RedDitSignTask", "CarLockImage", "CarUnlockContainer", "ridCamera", "BundleContainer",
    };

    /// <summary>Loads the menu scene: every inspector field of ManagerNew filled, as the scene holds them.</summary>
    public static MenuScene Build()
    {
        // The scene is loaded before ManagerNew is added because LoadScene clears the engine's
        // behaviours; the other order would drop the new component, and Start and Update would
        // never run.
        SceneManager.LoadScene("MainMenu");
        MenuScene scene = new MenuScene();
        ManagerNew menu = scene.Menu = new GameObject("ManagerNew").AddComponent<ManagerNew>();
        // One sprite shared by every star image, so all stars start out as "EmptyStar".
        Sprite emptyStar = new Sprite { name = "EmptyStar" };
        foreach (FieldInfo field in Fields)
        {
            Type type = field.FieldType;
            // The arrays sized in the script are the rounds' stars, each an Image; the menu reads
            // only the amateur rounds' ones.
            Array existing = field.GetValue(menu) as Array;
            // A null array gives a null length, and the comparison is then false, so unset arrays
            // are not counted as stars.
            bool stars = existing?.Length > 0;
            if (stars && !field.Name.StartsWith("AmateurLevel"))
            {
                continue;
            }
            if (type.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(type.GetElementType()))
            {
                // For example Cars gets seven objects named "Cars[0]" to "Cars[6]", while a star
                // array keeps the length the script gave it.
                Array array = Array.CreateInstance(type.GetElementType(), stars ? existing.Length : ArrayLengths[field.Name]);
                for (int i = 0; i < array.Length; i++)
                {
                    array.SetValue(Create(type.GetElementType(), field.Name + "[" + i + "]"), i);
                    // The cast assumes star arrays hold GameObjects, which Create returns for that
                    // element type.
                    if (stars)
                    {
                        ((GameObject)array.GetValue(i)).AddComponent<Image>().sprite = emptyStar;
                    }
                }
                field.SetValue(menu, array);
            }
            else if (typeof(UnityEngine.Object).IsAssignableFrom(type))
            {
                // Only Object-typed fields are filled; ints, floats and strings keep the script's
                // own defaults.
                field.SetValue(menu, Create(type, field.Name));
            }
        }

        // Every canvas starts disabled, so the canvases Print lists as enabled are the ones the
        // menu itself turned on.
        foreach (FieldInfo field in Fields.Where(field => field.FieldType == typeof(Canvas)))
        {
            ((Canvas)field.GetValue(menu)).enabled = false;
        }
        // The list gains "OuterBoundy1" to "OuterBoundy10", so ten more GameObject fields start
        // inactive.
        foreach (string name in Inactive.Concat(Enumerable.Range(1, 10).Select(i => "OuterBoundy" + i)))
        {
            ((GameObject)typeof(ManagerNew).GetField(name).GetValue(menu)).SetActive(false);
        }
        // Every paint sub-button and every car except Cars[0] starts hidden, leaving only the
        // first car shown.
        foreach (GameObject button in menu.SubPaintButtons.Concat(menu.Cars.Skip(1)))
        {
            button.SetActive(false);
        }

        // These two GameObject fields get a Button so that their interactable state can be read
        // and printed.
        menu.ClaimButton.AddComponent<Button>();
        menu.PlayButton.AddComponent<Button>();
        menu.task1.interactable = false;
        menu.task2.interactable = false;
        // Each challenge button gets four leaf children and each amateur button five, named
        // "parent/index".
        AddChildren(menu.AllChallangesButtons, 4);
        AddChildren(menu.AmeatuerButtons, 5);
        foreach (GameObject button in menu.AllChallangesButtons.Concat(menu.AmeatuerButtons))
        {
            // All of these round buttons start not interactable.
            button.AddComponent<Button>().interactable = false;
        }
        // Child 6 of each task panel is its claim button, whose child 0 is its label.
        foreach ((Image panel, Button claim) in new[] { (menu.BackTaskImage1, menu.task1), (menu.BackTaskImage2, menu.task2) })
        {
            // The six placeholders take indexes 0 to 5, so the claim button parented just below
            // lands at index 6; adding them afterwards would move it.
            AddChildren(new[] { panel.gameObject }, 6);
            claim.gameObject.AddComponent<Image>();
            claim.transform.SetParent(panel.transform);
            // Named, for example, "task1/0", this becomes the claim button's child 0.
            GameObject label = new GameObject(claim.name + "/0");
            label.AddComponent<Text>().text = "Claim";
            label.transform.SetParent(claim.transform);
        }

        // For example GreenTickOneSmall is shown with EmptyTickImage, while GreenTickOneLarge
        // holds TickImage but starts hidden.
        foreach (FieldInfo field in Fields.Where(field => field.Name.StartsWith("GreenTick")))
        {
            Image tick = (Image)field.GetValue(menu);
            tick.sprite = field.Name.EndsWith("Small") ? menu.EmptyTickImage : menu.TickImage;
            tick.enabled = field.Name.EndsWith("Small");
        }
        foreach (FieldInfo field in Fields.Where(field => field.Name.StartsWith("TaskImage")))
        {
            ((Image)field.GetValue(menu)).sprite = menu.untickImage;
        }
        menu.backUpper.sprite = menu.backRed;
        menu.blurImage.sprite = menu.blurHigh;
        menu.QualityImage.sprite = menu.QualityHigh;
        menu.dot1.sprite = menu.FillDot;
        menu.dot2.sprite = menu.dot3.sprite = menu.dot4.sprite = menu.EmptyDot;
        menu.ShopGemsButton.sprite = menu.ShopSelectedSprite;
        menu.ShopBundleButton.sprite = menu.ShopUnselectedSprite;
        foreach (Image button in menu.CarTypeButtons)
        {
            // The first car-type button starts selected and the other three unselected.
            button.sprite = button == menu.CarTypeButtons[0] ? menu.SelectedSpriteButtonCarType : menu.UnSelectedSpriteButtonCarType;
        }

        menu.CarNameText.text = "A45";
        // One price per car, seven in all to match the seven objects in Cars; index 0 is free.
        menu.carPrices = new[] { 0, 15000, 22000, 26000, 31000, 35000, 40000 };
        menu.carDetailSliderTime = 0.5f;
        menu.carDetailSliderRepeatRate = 0.06f;
        // All three sliders start at 100.
        menu.SoundSlider.value = menu.MusicSlider.value = menu.maintainSlider.value = 100;
        menu.UnityAdsID = "menu-game-id";
        menu.InterstitialID = "video";
        return scene;
    }

    /// <summary>
    /// A Sprite is not a component, so it is made on its own. Any other non-GameObject type is
    /// added to a new GameObject through the generic AddComponent. A type that is not a Component
    /// with a parameterless constructor makes MakeGenericMethod throw.
    /// </summary>
    static object Create(Type type, string name)
    {
        if (type == typeof(Sprite))
        {
            return new Sprite { name = name };
        }
        GameObject gameObject = new GameObject(name);
        if (type == typeof(GameObject))
        {
            return gameObject;
        }
        return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(gameObject, null);
    }

    /// <summary>
    /// Adds count leaf children under each parent, named "parent/0", "parent/1" and so on, in index
    /// order.
    /// </summary>
    static void AddChildren(IEnumerable<GameObject> parents, int count)
    {
        foreach (GameObject parent in parents)
        {
            for (int i = 0; i < count; i++)
            {
                new GameObject(parent.name + "/" + i).transform.SetParent(parent.transform);
            }
        }
    }

    /// <summary>
    /// Runs the commands in order: Field=value sets an inspector value (or a Slider's or Scrollbar's
    /// value), wait=S runs S seconds of frames, and a public method name of ManagerNew presses that
    /// button, followed by one frame. The first frame, which runs Start, comes before the first
    /// command that is not a Field=value.
    /// </summary>
    public void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            // With a limit of 2, "a=b=c" splits into "a" and "b=c", and a command with no '='
            // gives a single element.
            string[] pair = command.Split('=', 2);
            // "wait" is excluded so that "wait=S" is not taken as a field called wait.
            if (pair.Length == 2 && pair[0] != "wait")
            {
                Set(pair[0], pair[1]);
                continue;
            }
            // Field writes before the first other command land before Start. For example,
            // "CoinstoAdd=500", "wait=3" sets the field, runs the Start frame, then runs 150
            // frames.
            StartMenu();
            if (pair.Length == 2)
            {
                // Engine.Run rounds seconds / 0.02, so 3 seconds gives 150 frames and 0.01 gives
                // 0.
                Engine.Run(float.Parse(pair[1], CultureInfo.InvariantCulture));
                continue;
            }
            // Only a parameterless overload counts. An unknown name throws ArgumentException,
            // which Program reports with exit code 2.
            MethodInfo button = typeof(ManagerNew).GetMethod(command, Type.EmptyTypes);
            if (button == null || !button.IsPublic)
            {
                throw new ArgumentException("ManagerNew has no button " + command);
            }
            button.Invoke(Menu, null);
            Engine.Frame();
        }
        // An empty command list still runs the Start frame.
        StartMenu();
    }

    void StartMenu()
    {
        if (!started)
        {
            started = true;
            Engine.Frame();
        }
    }

    void Set(string name, string value)
    {
        // Any public field may be set, not only inspector ones.
        FieldInfo field = typeof(ManagerNew).GetField(name) ?? throw new ArgumentException("ManagerNew has no field " + name);
        object current = field.GetValue(Menu);
        // A Slider or Scrollbar field keeps its object, and only its value changes.
        if (current is Slider slider)
        {
            slider.value = float.Parse(value, CultureInfo.InvariantCulture);
        }
        else if (current is Scrollbar scrollbar)
        {
            scrollbar.value = float.Parse(value, CultureInfo.InvariantCulture);
        }
        else
        {
            // Converts the text with invariant culture, so "500" becomes an int and "0.5" a float.
            // Text that cannot be parsed, or a type that cannot be converted to, throws
            // FormatException or InvalidCastException rather than ArgumentException.
            field.SetValue(Menu, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
        }
    }

    /// <summary>
    /// Prints the enabled canvases, then each object of the menu with its children; an array of
    /// objects without children, or children without children, go on one line.
    /// </summary>
    public void Print()
    {
        // Canvases are found through the fields and named by their GameObject, which Create named
        // after the field.
        Console.WriteLine("Enabled canvases: " + string.Join(", ", Fields.Select(field => field.GetValue(Menu))
            .OfType<Canvas>().Where(canvas => canvas.enabled).Select(canvas => canvas.name)));
        foreach (FieldInfo field in Fields)
        {
            object value = field.GetValue(Menu);
            // Components are mapped to their GameObjects. Objects with a parent are skipped
            // because they print under their parent, and canvas objects are skipped because they
            // appear only in the first line.
            GameObject[] objects = (value is Array array ? array.Cast<object>() : new[] { value })
                .Select(item => item is Component component ? component.gameObject : item as GameObject)
                .Where(item => item != null && item.transform.parent == null && item.GetComponent<Canvas>() == null).ToArray();
            // For example, Cars has seven childless objects and prints on one line as "Cars:
            // inactive | ...". An array with any children prints each object as its own tree
            // instead.
            if (value is Array && objects.Length > 0 && objects.All(item => item.transform.childCount == 0))
            {
                Console.WriteLine(field.Name + ": " + string.Join(" | ", objects.Select(Describe)));
                continue;
            }
            foreach (GameObject gameObject in objects)
            {
                Print(gameObject, "");
            }
        }
    }

    /// <summary>
    /// Each level indents by two more spaces. If every child is a leaf, the children share their
    /// parent's line; otherwise every child, leaves included, gets its own line through recursion.
    /// </summary>
    static void Print(GameObject gameObject, string indent)
    {
        GameObject[] children = Enumerable.Range(0, gameObject.transform.childCount)
            .Select(i => gameObject.transform.GetChild(i).gameObject).ToArray();
        // All is true for no children at all, which is why the line below also checks the count.
        bool inline = children.All(child => child.transform.childCount == 0);
        Console.WriteLine(indent + gameObject.name + ": " + Describe(gameObject)
            + (inline && children.Length > 0 ? "; children: " + string.Join(" | ", children.Select(Describe)) : ""));
        foreach (GameObject child in inline ? new GameObject[0] : children)
        {
            Print(child, indent + "  ");
        }
    }

    /// <summary>
    /// Parts come in the order inactive, image, text, button, slider or scrollbar, audio. A colour
    /// is shown only when it is not white, and an object with none of these parts prints as
    /// "active".
    /// </summary>
    static string Describe(GameObject gameObject)
    {
        List<string> parts = new List<string>();
        if (!gameObject.activeSelf)
        {
            parts.Add("inactive");
        }
        Image image = gameObject.GetComponent<Image>();
        if (image != null)
        {
            parts.Add("image " + (image.sprite?.name ?? "none") + (image.enabled ? "" : " (hidden)")
                + (image.color.Equals(Color.white) ? "" : " " + image.color));
        }
        Text text = gameObject.GetComponent<Text>();
        if (text != null)
        {
            parts.Add("\"" + text.text + "\"" + (text.color.Equals(Color.white) ? "" : " " + text.color));
        }
        Button button = gameObject.GetComponent<Button>();
        if (button != null)
        {
            parts.Add(button.interactable ? "interactable" : "not interactable");
        }
        Slider slider = gameObject.GetComponent<Slider>();
        Scrollbar scrollbar = gameObject.GetComponent<Scrollbar>();
        if (slider != null || scrollbar != null)
        {
            // An object with both a Slider and a Scrollbar shows the slider's value.
            parts.Add("value " + (slider?.value ?? scrollbar.value).ToString(CultureInfo.InvariantCulture));
        }
        AudioSource audio = gameObject.GetComponent<AudioSource>();
        if (audio != null)
        {
            parts.Add("volume " + audio.volume.ToString(CultureInfo.InvariantCulture));
        }
        return parts.Count > 0 ? string.Join(", ", parts) : "active";
    }
}
