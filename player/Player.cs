// The start: loads scTitle and reads one command a line from standard input (click NAME, wait
// SECONDS, look) until the input ends. The tests call the same methods.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// Builders must be registered before the first LoadScene, which otherwise prints that scTitle
    /// can't be loaded; the loop ends when ReadLine returns null at the end of input.
    /// </summary>
    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("scTitle");
        string line;
        while ((line = Console.ReadLine()) != null) Command(line);
    }

    public static void Command(string line)
    {
        // The limit of two keeps everything after the first word together, so a name with spaces
        // stays whole; a blank line gives no words and is reported as unknown.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "click") Click(words[1]);
        else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) Time.Advance(seconds);
        else if (words.Length == 1 && words[0] == "look") Look();
        else Console.WriteLine("unknown command: " + line);
    }

    /// <summary>Active in the hierarchy and within the 1000 by 700 view around the origin.</summary>
    static bool OnScreen(GameObject o)
    {
        Vector3 p = o.transform.position;
        // The position is summed up the parent chain, so a child of a panel placed at x = 1000
        // stays off screen until that offset is moved back.
        return o.activeInHierarchy && Math.Abs(p.x) <= 500 && Math.Abs(p.y) <= 350;
    }

    static IEnumerable<GameObject> Named(string name) => GameObject.all.Where(o => o.name == name && OnScreen(o));

    /// <summary>The object of that name on screen, or null.</summary>
    public static GameObject Find(string name) => Named(name).FirstOrDefault();

    public static void Click(string name)
    {
        // Takes the first on-screen object of that name that carries a Button, skipping same-named
        // objects without one.
        Button button = Named(name).Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null);
        // An on-screen imageNoClick is checked first, so it is reported even when the named button
        // is missing or locked.
        if (Find("imageNoClick") != null) Console.WriteLine("imageNoClick covers the screen: " + name + " can't be clicked");
        else if (button == null) Console.WriteLine("nothing to click named " + name + " on screen");
        else if (!button.interactable) Console.WriteLine(name + " is locked");
        else button.onClick.Invoke();
    }

    public static void Look()
    {
        foreach (GameObject o in GameObject.all.Where(OnScreen))
        {
            Text text = o.GetComponent<Text>();
            Image image = o.GetComponent<Image>();
            Button button = o.GetComponent<Button>();
            if (text == null && image == null && button == null) continue;
            Vector3 p = o.transform.position;
            // Rounding makes a tween at (-100, 33.3) print as (-100, 33).
            string line = o.name + " (" + (int)Math.Round(p.x) + ", " + (int)Math.Round(p.y) + ")";
            if (text != null) line += " \"" + text.text + "\"";
            if (image != null && image.sprite != null) line += " " + image.sprite.name;
            // White is the default and is left out, so an image set back to white prints only its
            // name and position.
            if (image != null && image.color != Color.white) line += " " + image.color;
            if (button != null && !button.interactable) line += " locked";
            Console.WriteLine(line);
        }
    }
}
