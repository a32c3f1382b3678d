using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the scene files hold: the objects of "Garage" and "Race", with their buttons, texts and fields
/// set as the scene sets them, and the prefabs of the Resources folder. Each root is built inactive
/// and woken in order at the end, as a loaded scene wakes.
/// </summary>
public static class Scenes {
    static readonly List<GameObject> roots = new List<GameObject>();
    static readonly GameObject addTime = Prefab("AddTime", "AddTime");

    static Scenes() {
        for (int i = 0; i < 20; i++) {
            Resources.assets["CarAI" + i] = Prefab("CarAI" + i, "AI");
        }
    }

    public static void Build(string scene) {
        if (scene == "Garage" || scene == "Race") {
            Root("GameContext").AddComponent<GameContext>();
            if (scene == "Garage") Garage(); else Race();
        }
        foreach (var root in roots) root.SetActive(true);
        roots.Clear();
    }

    static void Garage() {
        Root("Mad").AddComponent<Mad>();
        var car = Root("Car");
        car.AddComponent<LineCarControl>().bodyMaterial = car.AddComponent<Renderer>().material;
        GameObject panel;
        View<CarsView>("CarsView", true, out panel).txtCoin = Label("txtCoin", panel);
        var set = View<SetView>("SetView", true, out panel);
        set.setWindow = Child("SetWindow", panel, false);
        set.txtSound = Label("txtSound", set.setWindow);
        set.txtMirrors = Label("txtMirrors", set.setWindow);
        Buttons(set.setWindow, "btnSound", "btnMirrors", "btnSetClose");
        set.colorWindow = Child("ColorWindow", panel, false);
        foreach (var color in new[] { new Color(1, 0.8f, 0), new Color(0.1f, 0.7f, 0.2f) }) {
            Buttons(set.colorWindow, "btnColor")[0].AddComponent<Image>().color = color;
        }
        Buttons(set.colorWindow, "btnApplyColor", "btnColorClose");
        Tip();
        var share = View<ShareView>("ShareView", false, out panel);
        var buttons = Buttons(panel, "btnClose", "btnYes", "btnNo");
        share.btnYes = buttons[1];
        share.btnNo = buttons[2];
    }

    static void Race() {
        Root("Main Camera").tag = "MainCamera";
        GameObject panel;
        View<GameView>("GameView", true, out panel).mirror = Label("Mirror", panel, "[mirror]").gameObject;
        var pause = View<PauseView>("PauseView", false, out panel);
        Buttons(panel, "btnResume", "btnRestart", "btnMenu", "btnTilt", "btnButton", "btnWheel", "btnSound", "btnMirrors");
        pause.txtSound = Label("txtSound", panel);
        pause.txtMirrors = Label("txtMirrors", panel);
        pause.marks = new[] { Label("ControlMode", panel, "Tilt").gameObject, Label("ControlMode", panel, "Button").gameObject, Label("ControlMode", panel, "Wheel").gameObject };
        Result<FailView>("FailView", "btnRestart", "btnMenu");
        Result<SuccessView>("SuccessView", "btnRestart", "btnMenu", "btnNext");
        Tip();
        var input = Root("InputSystem").AddComponent<InputSystem>();
        input.buttons = Label("Buttons", input.gameObject, "< >", false).gameObject;
        input.wheel = Label("Wheel", input.gameObject, "(O)", false).gameObject;

        var car = Root("Player");
        car.tag = "Player";
        car.AddComponent<Collider>();
        car.AddComponent<LineCarControl>().bodyMaterial = car.AddComponent<Renderer>().material;
        var engine = car.AddComponent<LineCarAudio>();
        engine.source = car.AddComponent<AudioSource>();
        engine.m_AudioClip = new AudioClip { name = "engine", length = 4 };
        var nitro = Child("Nitro", car);
        nitro.AddComponent<Renderer>().material.SetColor("_TintColor", new Color(1, 0.5f, 0, 0.5f));
        var fire = nitro.AddComponent<NitroFire>();
        fire.fire2 = Child("Fire2", nitro);
        fire.fire2.AddComponent<Renderer>();
        var flash = Child("Flash", nitro);
        flash.AddComponent<Renderer>();
        fire.flashFire = flash.AddComponent<FlashFire>();

        var road = Root("RoadSetting").AddComponent<RoadSetting>();
        road.distance = 100;
        road.roadWay = new float[] { -6, -2, 2, 6 };
        road.roads = new GameObject[4];
        for (int i = 0; i < road.roads.Length; i++) {
            road.roads[i] = Child("Road" + i, road.gameObject);
            road.roads[i].transform.localPosition = new Vector3(0, 0, i * road.distance);
            var trigger = Child("TriggerNextRoad", road.roads[i]);
            trigger.AddComponent<Collider>();
            trigger.AddComponent<TriggerNextRoad>();
        }
        var spawnCar = Root("SpawnCar");
        spawnCar.transform.position = new Vector3(2, 0, 300);
        spawnCar.AddComponent<Collider>();
        spawnCar.AddComponent<SpawnCar>();
        var spawnTime = Root("SpawnTime");
        spawnTime.transform.position = new Vector3(0, 0.5f, 250);
        Set(spawnTime.AddComponent<SpawnTime>(), "AddTime", addTime);
        var hideCar = Root("TriggerHideCar");
        hideCar.transform.position = new Vector3(0, 0, -20);
        hideCar.AddComponent<Collider>();
        hideCar.AddComponent<TriggerHideCar>();
        var countdown = Root("Countdown").AddComponent<UIGameStart>();
        countdown.g1 = Label("g1", countdown.gameObject, "3").gameObject;
        countdown.g2 = Label("g2", countdown.gameObject, "2").gameObject;
        countdown.g3 = Label("g3", countdown.gameObject, "1").gameObject;
    }

    static void Tip() {
        GameObject panel;
        View<TipView>("TipView", false, out panel).txtTip = Label("txtTip", panel);
    }

    static void Result<T>(string name, params string[] buttons) where T : Component {
        GameObject panel;
        var view = View<T>(name, false, out panel);
        Set(view, "txtUseTime", Label("txtUseTime", panel));
        Set(view, "txtBestTime", Label("txtBestTime", panel));
        Buttons(panel, buttons);
    }

    static T View<T>(string name, bool shown, out GameObject panel) where T : Component {
        var view = Root(name).AddComponent<T>();
        panel = Child(name + "Panel", view.gameObject, shown);
        Set(view, "panel", panel);
        return view;
    }

    static GameObject Root(string name) {
        var go = new GameObject(name);
        go.SetActive(false);
        roots.Add(go);
        return go;
    }

    static GameObject Child(string name, GameObject parent, bool active = true) {
        var go = new GameObject(name);
        go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    static Text Label(string name, GameObject parent, string text = "", bool active = true) {
        var label = Child(name, parent, active).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static GameObject[] Buttons(GameObject parent, params string[] names) {
        return names.Select(name => Child(name, parent).AddComponent<Button>().gameObject).ToArray();
    }

    static GameObject Prefab(string name, string tag) {
        var prefab = new GameObject(name) { tag = tag };
        prefab.AddComponent<Collider>();
        prefab.SetActive(false);
        Object.DontDestroyOnLoad(prefab);
        return prefab;
    }

    /// <summary>
    /// Sets a serialized field, a private one too, as the scene file does.
    /// </summary>
    public static void Set(object target, string field, object value) {
        target.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
    }
}
