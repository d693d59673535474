// Does the Unity engine's part for the scripts: builds the scene that the Inspector would wire,
// calls Start and Update as the engine does, and turns typed commands into clicks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

mousetouch game = Scene.Load();
ModalPanel panel = ModalPanel.Instance();
Show();
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
    if (words is ["click", string name])
        Scene.Frame(name);
    else if (words is ["press", string field] && typeof(ModalPanel).GetField(field)?.GetValue(panel) is Button button)
    {
        Scene.Frame(null);
        button.onClick.Invoke();
    }
    else
    {
        Console.WriteLine("Commands: click NAME (Water, Wood, Iron, Earth, Fire, or any other name for empty space);");
        Console.WriteLine("press FIELD (homeSoundButton1 to 4, waterSoundButton1 to 4, likewise wood, earth, fire, iron; returnButton).");
        continue;
    }
    Show();
}

// What the screen would show after each frame.
void Show()
{
    Vector3 camera = Camera.main.transform.position;
    Console.WriteLine(panel.homeDisplayText.text);
    Console.WriteLine($"camera at ({camera.x}, {camera.y}, {camera.z}); shown: {string.Join(", ", Scene.Shown(game))}");
}

public static class Scene
{
    /// <summary>
    /// Replaces any loaded scene with the game's, wires every field as the Inspector would, and
    /// calls Start on every script as the engine does before the first frame.
    /// </summary>
    public static mousetouch Load()
    {
        foreach (Transform old in Object.FindObjectsOfType<Transform>(true)) Object.Destroy(old.gameObject);

        new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 3, -18);
        // Each planet lies 2 below and 5 ahead of its view in mousetouch.Update, so that every
        // planet can be clicked from the home view and from every planet's view.
        foreach ((string name, float x, float z) in new[] { ("Water", 2f, -8f), ("Wood", 14f, 1f), ("Iron", -1f, 11f), ("Earth", -7f, 1f), ("Fire", 7f, 11f) })
        {
            GameObject planet = new GameObject(name);
            planet.transform.position = new Vector3(x, -1, z);
            planet.AddComponent<SphereCollider>().radius = 1;
        }
        GameObject.Find("Water").AddComponent<WaterWorld>();
        GameObject.Find("Wood").AddComponent<WoodWorld>();

        ModalPanel panel = new GameObject("ModalPanel").AddComponent<ModalPanel>();
        panel.modalPanelObject = panel.gameObject;
        panel.homeDisplayText = new GameObject("homeDisplayText").AddComponent<Text>();
        foreach (FieldInfo field in typeof(ModalPanel).GetFields().Where(f => f.FieldType == typeof(Button)))
            field.SetValue(panel, new GameObject(field.Name).AddComponent<Button>());

        mousetouch game = new GameObject("mousetouch").AddComponent<mousetouch>();
        foreach (FieldInfo field in typeof(mousetouch).GetFields())
        {
            if (field.FieldType == typeof(AudioClip))
                field.SetValue(game, new AudioClip { name = field.Name });
            else if (field.FieldType == typeof(GameObject))
                field.SetValue(game, Hidden(field.Name));
            else if (field.FieldType == typeof(Image))
                field.SetValue(game, Hidden(field.Name).AddComponent<Image>());
        }

        foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>()) script.SendMessage("Start");
        return game;
    }

    /// <summary>
    /// One frame: a left click with the pointer on the active object named click (on empty space
    /// when none has that name), or no click when it is null; then Update on every active script.
    /// </summary>
    public static void Frame(string click)
    {
        GameObject target = click == null ? null : GameObject.Find(click);
        Input.mousePosition = target ? target.transform.position : new Vector3(0, 100, 0);
        Input.buttonDown = click == null ? -1 : 0;
        foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>()) script.SendMessage("Update");
        Input.buttonDown = -1;
    }

    /// <summary>The names of mousetouch's leaders, resources, success images and screens now shown.</summary>
    public static IEnumerable<string> Shown(mousetouch game) =>
        typeof(mousetouch).GetFields()
            .Select(field => field.GetValue(game) switch { Image image => image.gameObject, GameObject shown => shown, _ => null })
            .Where(shown => shown != null && shown.activeSelf)
            .Select(shown => shown.name);

    static GameObject Hidden(string name)
    {
        GameObject hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }
}
