// The start: does the engine's part for the game's scripts and no more. It loads the scene named on
// the command line (Garage by default), runs the frame loop and reads lines from standard input:
//   btnName       clicks that button on the screen
//   Class.Method [args]  calls that public method on the scene's script of that class, as a wired
//                 button would, or on a new object of a plain class (GameInterfaceImp.AddCoins 500)
//   wait N        runs N seconds of game time
//   enter A B     object A enters trigger B (exit A B: leaves it), as the physics engine reports it
// After each line it prints what Debug.Log printed, the texts on the screens, the buttons to click and
// the tagged objects in the scene.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

bool quit = false;
Application.quitting += () => quit = true;
SceneManager.build = Scenes.Build;
SceneManager.LoadScene(args.Length > 0 ? args[0] : "Garage");
Engine.Frame();
Show();
string line;
while (!quit && (line = Console.ReadLine()) != null) {
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    try {
        Do(words);
    } catch (Exception e) {
        Debug.Log(e.GetType().Name + ": " + e.Message);
    }
    Engine.Frame();
    Show();
}

void Do(string[] words) {
    if (words[0] == "wait") {
        Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
    } else if (words[0] == "enter" || words[0] == "exit") {
        GameObject other = GameObject.Find(words[1]), trigger = GameObject.Find(words[2]);
        if (other == null || trigger == null) Debug.Log("No " + words[1] + " or " + words[2] + " in the scene");
        else trigger.SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other.GetComponent<Collider>());
    } else if (words[0].Contains('.')) {
        var call = words[0].Split('.');
        var type = typeof(GameContext).Assembly.GetType(call[0]);
        var target = typeof(MonoBehaviour).IsAssignableFrom(type) ? GameObject.FindObjectsOfType<MonoBehaviour>().First(s => s.GetType() == type) : Activator.CreateInstance(type);
        var method = type.GetMethod(call[1]);
        var values = method.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        var result = method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, values, null);
        if (result != null) Debug.Log(words[0] + " returned " + result);
    } else {
        var button = GameObject.FindObjectsOfType<Button>().FirstOrDefault(b => b.name == words[0]);
        if (button == null) Debug.Log("No button " + words[0] + " on the screen"); else button.onClick.Invoke();
    }
}

void Show() {
    foreach (var logged in Debug.lines) Console.WriteLine("log: " + logged);
    Debug.lines.Clear();
    Console.WriteLine("[" + SceneManager.GetActiveScene().name + "] " + string.Join("  ", GameObject.FindObjectsOfType<Text>().Select(t => t.name + ": " + t.text)));
    Console.WriteLine("buttons: " + string.Join(" ", GameObject.FindObjectsOfType<Button>().Select(b => b.name)));
    Console.WriteLine("tagged: " + string.Join(" ", GameObject.FindObjectsOfType<Transform>().Where(t => t.tag != "Untagged").Select(t => t.name)));
}
