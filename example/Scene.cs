/*
 * Builds a scene of GameObjects and components in code, fills each script's fields by name through
 * reflection, and then turns text commands into actions on that scene. Build first clears the
 * player and the scripts' static events and tween tables, and only then does Fill create objects,
 * so a new scene carries no handlers or animations from an earlier one. Run parses one line. A few
 * fixed verbs drive time, input, the screen and printing. Any other line is read as an object
 * name, a member and an argument, which Call resolves by reflection and Convert turns into typed
 * values. Materials live in one table keyed by name, which Fill, Convert and Print all share.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds the scene as Unity's scene file and Inspector would, and carries out a
/// user's commands (clicks, keys, frames, prints) on it.
/// </summary>
public class Scene
{
    /// <summary>
    /// Twenty-one codes, in order. Fill uses each code as a Stock field name, a material name and a
    /// button name, and uses its index to derive that department's colour.
    /// </summary>
    public static readonly string[] Departments = { "DDT", "DDPP", "DRDJSCS", "DIRECCTE", "DRAAF", "DRFIP_DSF", "DRFIP_Cadastre",
        "DRFIP_Impots", "INSEE", "ARS", "DIDPAF", "B2I", "ConseilDEPT", "DRAC", "SGC", "OFII", "DTPJJ_UEMO", "SPIP", "DGSI", "LADOM", "DDAS" };

    /// <summary>
    /// Instance members of any visibility. Static members are not searched, and private members
    /// declared on a base class are not returned by GetField or GetMethods on the derived type.
    /// </summary>
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    /// <summary>
    /// Every material that Mat creates, keyed by its name. Command arguments and print look
    /// materials up only here, so only names created during Fill can be used.
    /// </summary>
    public readonly Dictionary<string, Material> Materials = new Dictionary<string, Material>();

    /// <summary>A fresh player and one scene holding every script, wired as the Inspector would.</summary>
    public static Scene Build()
    {
        Player.Reset();
        // Static events and TweenManager's instance and table outlive a Scene. Without clearing
        // them, handlers and animations from a previous build would still fire after a rebuild.
        PhasingManager.OnPhaseChanged = null;
        PhasingSlider.OnDragged = null;
        PhasingSlider.OnDragEnd = null;
        PhasingTimeMagnetPoint.OnTimeMagnetPointClicked = null;
        PhasingTimeControl.OnTimeControlClicked = null;
        TweenManager.instance = null;
        TweenManager.tweenAnimDictionary.Clear();
        Scene s = new Scene();
        s.Fill();
        return s;
    }

    void Fill()
    {
        // Camera
        GameObject cameraTarget = Obj("CameraTarget");
        GameObject mainCamera = Obj("Main Camera");
        // The orbit script places the camera in each LateUpdate from Target, distance and
        // CameraAngle. These values therefore fix the first view: yaw 0, pitch 40, 60 units from
        // CameraTarget.
        mainCamera.AddComponent<UnityEngine.Camera>();
        CameraZoomOrbitPan orbit = mainCamera.AddComponent<CameraZoomOrbitPan>();
        orbit.Target = cameraTarget.transform;
        orbit.distance = 60;
        orbit.CameraAngle = new Vector2(0, 40);
        OrbitalIdle idle = mainCamera.AddComponent<OrbitalIdle>();
        idle.Camera = orbit;
        idle.rotation = 0.5f;
        idle.timetoWait = 10;
        Obj("~CameraRoot").transform.localEulerAngles = new Vector3(0, 30, 0);

        // Stock: departments, their moves and buttons, overlays, canvases, floors
        GameObject stockObject = Obj("Stock");
        Stock stock = stockObject.AddComponent<Stock>();
        List<GameObject> moves = new List<GameObject>();
        List<GameObject> buttons = new List<GameObject>();
        // For each department, Stock gets a field named after it holding its material, a field
        // with the suffix _C holding its colour, and a field with the prefix fluxDem holding its
        // move objects. A button with an inactive marker child is also made.
        for (int i = 0; i < Departments.Length; i++)
        {
            string d = Departments[i];
            Set(stock, d, Mat(d));
            // Red rises and blue falls with the index over 0..20. For example, i = 10, INSEE's
            // place in the list, gives RGBA(0.5, 0.5, 0.5, 1), and the last code gives (1, 0.5, 0,
            // 1).
            Set(stock, d + "_C", new Color(i / 20f, 0.5f, 1 - i / 20f, 1));
            // DDT gets two move objects, Dem_DDT_1 and Dem_DDT_2, and every other department gets
            // one.
            GameObject[] deptMoves = Objs("Dem_" + d, d == "DDT" ? 2 : 1);
            foreach (GameObject move in deptMoves)
            {
                // Each move has its own material named after the object, for example Dem_DDT_1,
                // apart from the department's material DDT.
                move.AddComponent<MeshRenderer>().material = Mat(move.name);
            }
            Set(stock, "fluxDem" + d, deptMoves);
            moves.AddRange(deptMoves);
            GameObject button = Obj(d);
            button.AddComponent<Button>();
            Obj(d + "_Marker", button.transform, false);
            buttons.Add(button);
        }
        // Mat returns the cached instance, so this array holds the same material objects as the
        // per-department fields set above.
        stock.toutLesMatsServices = Departments.Select(Mat).ToArray();
        stock.toutLesBoutons = buttons.ToArray();
        stock.ToutlesDEM = moves.ToArray();
        stock.ToutlesOVERLAY = Objs("Overlay", 1);
        stock.Tooltip = Objs("Tooltip", 2);
        stock.CanvasPh = Objs("CanvasPh", 2);
        stock.CanvasTooltipTr = Objs("CanvasTooltipTr", 1);
        stock.HachureTravaux = Objs("Hachure", 1);
        stock.Whitecolor = Color.white;
        // Stock's floor fields are each set to a one-object array named Etage_ followed by the
        // floor, for example Etage_R0_1.
        foreach (string floor in new[] { "SS1", "R0", "R1", "R2", "R3", "R4", "R5", "R6", "R7" })
        {
            Set(stock, floor, Objs("Etage_" + floor, 1));
        }

        // Menu and Menu2
        Menu menu = Obj("Menu").AddComponent<Menu>();
        menu.Camera = orbit;
        menu.Stock = stockObject;
        Menu2 menu2 = Obj("Menu2").AddComponent<Menu2>();
        menu2.Stock = stock;
        menu2.UIServices = Obj("UIServices", null, false);
        menu2.UITravaux = Obj("UITravaux", null, false);
        menu2.OpenService = Obj("ServiceToggle").AddComponent<Toggle>();
        menu2.OpenTravaux = Obj("TravauxToggle").AddComponent<Toggle>();
        menu2.OpenBoth = Obj("BothToggle").AddComponent<Toggle>();
        menu2.travaux = Mat("Travaux_Services");
        menu2.TempoTravail = Mat("TempoTravail");
        menu2.hash = new Texture2D { name = "Hash" };
        menu2.noHash = new Texture2D { name = "NoHash" };
        menu2.arrowtmp = Obj("Arrow");

        // HeaderMenu: flux groups, panels, floors, works renderers, phase materials, viewpoints
        HeaderMenu header = Obj("HeaderMenu").AddComponent<HeaderMenu>();
        header.fluxChantier = Objs("FluxChantier", 2);
        header.fluxPieton = Objs("FluxPieton", 1);
        header.fluxVehivulePieton = Objs("FluxVehiculePieton", 1);
        header.fluxPietonBIT = Objs("FluxPietonBIT", 1);
        header.ToolTipCanvas = Objs("ToolTipCanvas", 2);
        header.PanelInt = Obj("PanelInt", null, false);
        header.PlanSitu = Obj("PlanSitu", null, false);
        header.Etat = Obj("Etat", null, false);
        // Team and project panels start inactive and carry a RectTransform.
        header.Allteams = Panels("Team", 2);
        header.AllProject = Panels("Project", 6);
        // For each level, for example SS3, the field SS3 gets Niveau_SS3_1 and the field
        // TravauxSS3 gets the one renderer of Travaux_SS3. That renderer's material is named
        // Travaux_SS3, separate from the shared Travaux material set below.
        foreach (string floor in new[] { "SS3", "SS2", "SS1", "R1", "R2", "M2", "R3", "M3" })
        {
            Set(header, floor, Objs("Niveau_" + floor, 1));
            GameObject works = Obj("Travaux_" + floor);
            Set(header, "Travaux" + floor, new[] { works.AddComponent<MeshRenderer>() });
            works.GetComponent<MeshRenderer>().material = Mat("Travaux_" + floor);
        }
        header.Topp = Objs("Niveau_Top", 1);
        // Thirteen materials, Phase_0 to Phase_12. This count matches targetT and the thirteen
        // phases given to PhasingManager below.
        header.MatsPhase = Enumerable.Range(0, 13).Select(i => Mat("Phase_" + i)).ToArray();
        header.BaseBlanc = Mat("BaseBlanc");
        header.BaseBlanc.mainTexture = new Texture2D { name = "Blanc" };
        header.Travaux = Mat("Travaux");
        header.Travaux.color = new Color(1, 0.5f, 0, 1);
        header.Demenagement = Mat("Demenagement");
        header.Demenagement.color = new Color(0, 0.5f, 1, 1);
        header.Hachure = new Texture2D { name = "Hachure" };
        header.PavillonSecu = Mat("PavillonSecu");
        header.PavillonSecuGrass = Mat("PavillonSecuGrass");
        header.GrassT = new Texture2D { name = "Grass" };
        header.Camera = orbit;
        header.targetT = new Transform[13];
        // Phase i sits at (10i, 0, 5i) with distance 40 + 5i and rotation 15i. For example, i = 12
        // gives position (120, 0, 60), distance 100 and rotation 180.
        for (int i = 0; i < 13; i++)
        {
            GameObject target = Obj("Target_Phase_" + i);
            target.transform.position = new Vector3(i * 10, 0, i * 5);
            TargetDistance distance = target.AddComponent<TargetDistance>();
            distance.targetDistance = 40 + i * 5;
            distance.targetRotation = i * 15;
            header.targetT[i] = target.transform;
        }
        // These toggles are created by name only. The scene keeps no reference to them, so they
        // can be reached only by name through Find.
        foreach (string toggle in new[] { "TooltipToggle", "PlanToggle", "EtatToggle" })
        {
            Obj(toggle).AddComponent<Toggle>();
        }

        // Phasing: the manager, the objects that Phasing.json names, the timeline
        PhasingManager manager = Obj("PhasingManager").AddComponent<PhasingManager>();
        // These are private fields, set as the Inspector would. The 13 phases and 13 labels match
        // MatsPhase and targetT above.
        Set(manager, "numberOfPhases", 13);
        Set(manager, "phasesLabels", Enumerable.Range(0, 13).Select(i => "Phase " + i).ToArray());
        // The file is read from the program's base directory while the scene is built. If it is
        // absent, ReadAllText throws and Build fails.
        manager.jsonPhasingTextFile = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Phasing.json")));
        manager.Menutoclose = header;
        foreach (string name in new[] { "Grue", "Palissade", "Base_Vie", "Batiment_Existant", "Batiment_Neuf", "Pavillon_Provisoire" })
        {
            Obj(name);
        }
        // Only Grue gets a PhasingObject. The other five are plain objects.
        Find("Grue").AddComponent<PhasingObject>();

        GameObject canvas = Obj("Canvas");
        // The canvas gets a RectTransform before its Canvas component, just as Ui gives one to
        // each child.
        canvas.AddComponent<RectTransform>();
        canvas.AddComponent<Canvas>();
        GameObject background = Ui("TimelineBackground", canvas);
        GameObject slider = Ui("TimelineSlider", canvas);
        slider.GetComponent<RectTransform>().sizeDelta = new Vector2(60, 40);
        slider.AddComponent<PhasingSlider>();
        GameObject magnetPoint = Ui("TimeMagnetPoint", background);
        magnetPoint.AddComponent<PhasingTimeMagnetPoint>();
        // Two timeline buttons that differ only in the direction they request.
        Set(Ui("Previous", canvas).AddComponent<PhasingTimeControl>(), "desiredPhaseLocation", DesiredPhaseLocation.Previous);
        Set(Ui("Next", canvas).AddComponent<PhasingTimeControl>(), "desiredPhaseLocation", DesiredPhaseLocation.Next);
        GameObject label = Ui("PhaseLabel", canvas);
        label.AddComponent<Text>();
        Set(label.AddComponent<PhasingLabels>(), "getLabelsFromManager", true);
        // The controller receives the three timeline parts through private fields.
        PhasingUIController controller = Ui("PhasingUIController", canvas).AddComponent<PhasingUIController>();
        Set(controller, "timelineBackground", background);
        Set(controller, "timelineSlider", slider);
        Set(controller, "timeMagnetPoint", magnetPoint);

        // Tweens: the manager, a panel with an animation for each kind of target, a looping banner
        Obj("TweenManager").AddComponent<TweenManager>();
        GameObject panel = Ui("Panel", canvas);
        panel.GetComponent<RectTransform>().sizeDelta = new Vector2(400, 300);
        panel.AddComponent<CanvasGroup>();
        // Each call adds another TweenAnimation component to the same panel, so Panel ends up with
        // seven. Call stops at the first target that has the member, so a command on Panel reaches
        // only the first of these, in GetComponents order, that defines it.
        Animation(panel, "Slide", false, Step(AnimationTarget.FromPositionX, -400, 0), Step(AnimationTarget.FromPositionY, -100, 0));
        Animation(panel, "Move", false, Step(AnimationTarget.PositionXTo, 0, 200), Step(AnimationTarget.PositionYTo, 0, 50));
        Animation(panel, "MoveAbs", false, Step(AnimationTarget.PositionXToAbs, -100, 100), Step(AnimationTarget.PositionYToAbs, 0, 80));
        Animation(panel, "Nudge", false, Step(AnimationTarget.ToPositionXRel, 0, 30), Step(AnimationTarget.ToPositionYRel, 0, 20));
        Animation(panel, "Fade", false, Step(AnimationTarget.SpriteAlphaFromTo, 0, 1));
        Animation(panel, "Grow", false, Step(AnimationTarget.ToHeight, 0, 50), Step(AnimationTarget.ToWidth, 0, 100), Step(AnimationTarget.ToScale, 1, 1.2f));
        Animation(panel, "Spin", false, Step(AnimationTarget.RotateX, 0, 120), Step(AnimationTarget.RotateY, 0, 45), Step(AnimationTarget.RotateZ, 0, 90));
        // Only Banner's Pulse has auto set, and auto switches on both automatic play and looping.
        Animation(Ui("Banner", canvas), "Pulse", true, Step(AnimationTarget.ToScale, 1, 1.2f));

        // Tooltip
        GameObject tooltipBox = Ui("TooltipBox", canvas);
        tooltipBox.AddComponent<CanvasGroup>();
        Ui("TooltipText", tooltipBox).AddComponent<Text>();
        Tooltip tooltip = Obj("InfoButton").AddComponent<Tooltip>();
        tooltip.tooltip = tooltipBox;
        tooltip.tooltipTextContent = "Zone de chantier interdite au public";

        // Small scripts
        Obj("Services").AddComponent<ServiceActive>().flux_Dem = Objs("ServiceFlux", 3);
        Obj("VariantesButton").AddComponent<openVariantes>();
        Obj("Variantes", null, false);
        OpenPlan plans = Obj("PlanMenu").AddComponent<OpenPlan>();
        plans.ToogleGroup = Obj("PlanToggleGroup");
        plans.AllPlan = Objs("PlanCanvas", 2);
        // Both plan objects start inactive, and each gets an inactive child named after it plus
        // _Image.
        plans.AllGOPlan = new[] { Obj("Plan_RDC", null, false), Obj("Plan_R1", null, false) };
        foreach (GameObject plan in plans.AllGOPlan)
        {
            Obj(plan.name + "_Image", plan.transform, false);
        }
        Ui("PlanImage", canvas).AddComponent<ZoomImage>();
        BoutonPopup popup = Obj("PopupButton").AddComponent<BoutonPopup>();
        popup.ObjectToactive = Obj("Popup", null, false);
        // The popup gets the Camera component of Main Camera, the same object that carries the
        // orbit script.
        popup.cam = mainCamera.GetComponent<UnityEngine.Camera>();
        Obj("Label_Grue").transform.position = new Vector3(0, 10, 0);
        // Label_Grue is active, so Find resolves it before falling back to the player's object
        // list.
        Find("Label_Grue").AddComponent<LookAtCamera>();
        Obj("Label_Sol").AddComponent<LookAtCamera>().isFacingCamera = false;
        GameObject wall = Obj("Cloison");
        wall.AddComponent<MeshRenderer>().material = Mat("Beton");
        // The PhaseChanger gets the material named Cloison, not Beton, the material on the object
        // named Cloison. So print Cloison shows the wall and also this separate material.
        Obj("PhaseChanger").AddComponent<PhaseChange>().materielTravaux = Mat("Cloison");
    }

    /// <summary>
    /// SetParent with false keeps the object's local values, and a null parent leaves it at the
    /// root. The active flag is set last, so objects created with false start inactive and Find
    /// reaches them only through its fallback.
    /// </summary>
    GameObject Obj(string name, Transform parent = null, bool active = true)
    {
        GameObject g = new GameObject(name);
        g.transform.SetParent(parent, false);
        g.SetActive(active);
        return g;
    }

    /// <summary>
    /// Numbering starts at 1 and all objects are active roots. For example, Objs("Tooltip", 2)
    /// makes Tooltip_1 and Tooltip_2.
    /// </summary>
    GameObject[] Objs(string prefix, int count)
    {
        return Enumerable.Range(1, count).Select(i => Obj(prefix + "_" + i)).ToArray();
    }

    GameObject Ui(string name, GameObject parent)
    {
        GameObject g = Obj(name, parent.transform);
        g.AddComponent<RectTransform>();
        return g;
    }

    /// <summary>
    /// Same naming as Objs, but each panel starts inactive and gets a RectTransform.
    /// </summary>
    GameObject[] Panels(string prefix, int count)
    {
        return Enumerable.Range(1, count).Select(i => Obj(prefix + "_" + i, null, false)).Select(g => { g.AddComponent<RectTransform>(); return g; }).ToArray();
    }

    /// <summary>
    /// One instance per name, so every field or array that asks for the same name shares one
    /// material, and a later change to it shows everywhere.
    /// </summary>
    Material Mat(string name)
    {
        if (!Materials.ContainsKey(name))
        {
            Materials[name] = new Material(name);
        }
        return Materials[name];
    }

    /// <summary>
    /// Builds one animation step through its private fields. Every step has the same speed, 0.5.
    /// </summary>
    static TweenAnimInstance Step(AnimationTarget target, float from, float to)
    {
        TweenAnimInstance step = new TweenAnimInstance();
        Set(step, "animationTarget", target);
        Set(step, "startingValue", from);
        Set(step, "endValue", to);
        Set(step, "speed", 0.5f);
        return step;
    }

    /// <summary>
    /// One flag drives two fields: an animation either plays by itself and loops, or does neither.
    /// </summary>
    static void Animation(GameObject g, string name, bool auto, params TweenAnimInstance[] steps)
    {
        TweenAnimation animation = g.AddComponent<TweenAnimation>();
        Set(animation, "name", name);
        Set(animation, "playAutomatically", auto);
        Set(animation, "loop", auto);
        Set(animation, "animationList", steps.ToList());
    }

    /// <summary>Sets a field, private or not, as the Inspector does.</summary>
    static void Set(object target, string field, object value)
    {
        // A misspelt or missing field makes GetField return null, so SetValue throws
        // NullReferenceException and Build fails here. A value of the wrong type makes SetValue
        // throw ArgumentException.
        target.GetType().GetField(field, Members).SetValue(target, value);
    }

    /// <summary>The active object of that name, else an inactive one.</summary>
    public GameObject Find(string name)
    {
        // If several inactive objects share a name, the first match in Player.Objects wins.
        return GameObject.Find(name) ?? Player.Objects.FirstOrDefault(g => g.name == name);
    }

    /// <summary>Carries out one command line and returns what it prints.</summary>
    public string Run(string line)
    {
        // Anything after # is a comment. The rest is split on any whitespace, and empty pieces are
        // dropped, so repeated spaces or tabs do not matter.
        string[] words = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return "";
        }
        // The words after the verb, rejoined with single spaces. Only print uses this.
        string rest = string.Join(" ", words.Skip(1));
        try
        {
            switch (words[0])
            {
                case "frames":
                    // frames N [seconds] steps N times, with 0.02 seconds as the default step. A
                    // missing count throws, and the catch below reports it as an error.
                    float seconds = words.Length > 2 ? Number(words[2]) : 0.02f;
                    for (int i = 0; i < int.Parse(words[1]); i++)
                    {
                        Player.Step(seconds);
                    }
                    return "";
                case "mouse":
                    Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
                    return "";
                case "key":
                    Input.SetKey(Enum.Parse<KeyCode>(words[1]), words[2] == "down");
                    return "";
                case "axis":
                    // The axis name may contain spaces and the value is the last word. For
                    // example, axis Mouse X 3 sets "Mouse X" to 3.
                    Input.SetAxis(string.Join(" ", words.Skip(1).Take(words.Length - 2)), Number(words.Last()));
                    return "";
                case "fullscreen":
                    Screen.fullScreen = bool.Parse(words[1]);
                    return "";
                case "print":
                    return Print(rest);
            }
            // Object names may contain spaces, so the longest leading run of words that names an
            // object wins. For example, Main Camera distance 30 first tries "Main Camera
            // distance", then finds "Main Camera", with member distance and argument 30. A line
            // holding only an object name, with no member, never matches.
            for (int k = words.Length - 1; k >= 1; k--)
            {
                GameObject g = Find(string.Join(" ", words.Take(k)));
                if (g != null)
                {
                    return Call(g, words[k], string.Join(" ", words.Skip(k + 1)));
                }
            }
            return "error: no object named " + words[0];
        }
        catch (Exception e)
        {
            // Method.Invoke wraps a script's exception in TargetInvocationException, so the inner
            // exception is reported instead. That way the message names the script's own
            // exception.
            Exception inner = e is TargetInvocationException ? e.InnerException : e;
            return "error: " + inner.GetType().Name + ": " + inner.Message;
        }
    }

    /// <summary>
    /// Returns the empty string after a void call or a successful write, member -&gt; result after
    /// a call that returns something, and an error string when no target has the member.
    /// </summary>
    string Call(GameObject g, string member, string arg)
    {
        // The object's components first, then the objects that they hold, such as a manager's behaviour.
        IEnumerable<object> targets = g.GetComponents<Component>();
        // The targets are components first, then the non-null values of those components' fields
        // that are instances of the scripts' own assembly and are not Unity objects. These field
        // values are read lazily, only once no component has matched.
        targets = targets.Concat(targets.SelectMany(c => c.GetType().GetFields(Members).Select(f => f.GetValue(c)))
            .Where(v => v != null && v.GetType().Assembly == typeof(PhasingManager).Assembly && !(v is UnityEngine.Object)));
        foreach (object target in targets)
        {
            // On each target a method wins over a field or property of the same name. Among
            // overloads, the first one GetMethods returns is used.
            MethodInfo method = target.GetType().GetMethods(Members).FirstOrDefault(m => m.Name == member);
            if (method != null)
            {
                // Each parameter gets the same argument string, converted to its own type. A
                // method with no parameters ignores the argument, and one with two parameters gets
                // the same value twice.
                object[] args = method.GetParameters().Select(p => Convert(p.ParameterType, arg)).ToArray();
                object result = method.Invoke(target, args);
                return method.ReturnType == typeof(void) ? "" : member + " -> " + result;
            }
            FieldInfo field = target.GetType().GetField(member, Members);
            PropertyInfo property = target.GetType().GetProperty(member, Members);
            // A field is written before a property. A read-only property is skipped, and the
            // search moves on to the next target.
            if (field != null)
            {
                field.SetValue(target, Convert(field.FieldType, arg));
                return "";
            }
            if (property != null && property.CanWrite)
            {
                property.SetValue(target, Convert(property.PropertyType, arg));
                return "";
            }
        }
        return "error: " + g.name + " has no " + member;
    }

    object Convert(Type type, string arg)
    {
        // The argument is ignored here and a new, empty event is passed.
        if (type == typeof(PointerEventData))
        {
            return new PointerEventData();
        }
        // Material is checked before the general Unity-object case, so a material's name is looked
        // up in the material table and not among the objects.
        if (type == typeof(Material))
        {
            return Materials.TryGetValue(arg, out Material m) ? m : throw new ArgumentException("no material named " + arg);
        }
        if (typeof(UnityEngine.Object).IsAssignableFrom(type))
        {
            GameObject g = Find(arg) ?? throw new ArgumentException("no object named " + arg);
            // For other component types, First throws InvalidOperationException when the named
            // object has no component of that type, and Run reports it as an error.
            return type == typeof(GameObject) ? g : type == typeof(Transform) ? g.transform : g.GetComponents<Component>().First(type.IsInstanceOfType);
        }
        if (type == typeof(string))
        {
            return arg;
        }
        // Numbers and booleans are parsed with the invariant culture, so 0.5 works in any locale.
        // Enums are not handled by ChangeType and raise InvalidCastException, and text that does
        // not parse raises FormatException.
        return System.Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Parses with the invariant culture, so a decimal point is always a dot.
    /// </summary>
    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }

    /// <summary>What a user sees of an object, and of a material of that name.</summary>
    string Print(string name)
    {
        List<string> lines = new List<string>();
        GameObject g = Find(name);
        if (g != null)
        {
            Transform t = g.transform;
            // activeSelf is the object's own flag, not whether its parents are active. Position
            // and rotation are world values, and scale is local.
            string text = string.Format("{0}: active {1}, position {2}, rotation {3}, scale {4}", name, g.activeSelf, t.position, t.eulerAngles, t.localScale);
            if (t is RectTransform rt)
            {
                text += ", anchored " + rt.anchoredPosition + ", size " + rt.sizeDelta;
            }
            if (g.GetComponent<CanvasGroup>() is CanvasGroup group)
            {
                text += ", alpha " + group.alpha.ToString("F2", CultureInfo.InvariantCulture);
            }
            if (g.GetComponent<Text>() is Text label)
            {
                text += ", text \"" + label.text + "\"";
            }
            if (g.GetComponent<Toggle>() is Toggle toggle)
            {
                text += ", isOn " + toggle.isOn;
            }
            if (g.GetComponent<Button>() is Button button)
            {
                text += ", interactable " + button.interactable;
            }
            if (g.GetComponent<MeshRenderer>() is MeshRenderer renderer)
            {
                // renderer.material is read for its name only.
                text += ", renderer " + (renderer.enabled ? "on" : "off") + ", material " + renderer.material.name;
            }
            lines.Add(text);
        }
        // A material with the same name adds a second line. For example, print DDT shows the DDT
        // button and then the DDT material.
        if (Materials.TryGetValue(name, out Material material))
        {
            lines.Add(string.Format("material {0}: color {1}, texture {2}, scale {3}", name, material.color,
                material.mainTexture ? material.mainTexture.name : "none", material.mainTextureScale));
        }
        // Only when there is neither an object nor a material of that name is the result an error.
        return lines.Count > 0 ? string.Join(Environment.NewLine, lines) : "error: nothing named " + name;
    }
}
