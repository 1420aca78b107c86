// The start program: does the engine's part (registers the scenes and prefabs, runs the frames on
// the stand-in engine) and lets a person click through the screens with typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.StandIn;
using UnityEngine.UI;

namespace Host
{
    /// <summary>
    /// Reads one command per line from standard input and drives the engine between commands.
    /// Objects are named by slash-separated paths of active object names, in the form Show prints
    /// them.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Engine time run after startup and after each acting command (back, click, toggle, slide,
        /// type), even one that threw, so whatever it sets off runs before the next line is read.
        /// </summary>
        const float SettleSeconds = 0.5f;

        /// <summary>
        /// Printed once at startup and again for any unknown command.
        /// </summary>
        const string Help = "commands: show | click PATH | type PATH TEXT | toggle PATH | slide PATH VALUE | wait SECONDS | back | quit";

        /// <summary>
        /// Returns 0 on every way out: the quit command, end of input, or an engine quit request.
        /// </summary>
        public static int Main(string[] args)
        {
            // Engine messages get a "* " prefix so they stand apart from echoed commands ("> ")
            // and errors ("! ").
            Engine.Message += message => Console.WriteLine("* " + message);
            // Registration comes before Engine.Start so that the scene Start names is already
            // known.
            Setup.RegisterAll();
            // The testers' build starts on the scene that its first argument names (ScriptSelect).
            Engine.Start(args.Length > 0 ? args[0] : Mystic.Config.Constants.LEVELS.SPLASH);
            // Lets the first scene come up before help is printed and input is read.
            Engine.Wait(SettleSeconds);
            Console.WriteLine(Help);
            string line;
            // QuitRequested is checked before each read, so a quit raised during the last
            // command's settle stops the loop before another line is read.
            while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                // Blank lines are skipped with no echo and no settle.
                if (line.Length == 0)
                {
                    continue;
                }
                // Echoed so that a transcript of piped input shows each command above its output.
                Console.WriteLine("> " + line);
                if (!Run(line))
                {
                    break;
                }
            }
            return 0;
        }

        /// <summary>Runs one command and then a short settle of frames; false ends the program.</summary>
        public static bool Run(string line)
        {
            // Splits at the first space only, so the rest keeps its spaces: "type A/B hello world"
            // gives "type" and "A/B hello world".
            var parts = line.Split(new[] { ' ' }, 2);
            // Only the command word is case-insensitive; paths and text keep their case.
            var command = parts[0].ToLowerInvariant();
            var rest = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            // Any exception is reported and the program goes on, and the settle below still runs.
            // ArgumentException messages from the lookup helpers print alone, while other
            // exceptions, such as a FormatException from float.Parse, print in full.
            try
            {
                switch (command)
                {
                    case "quit":
                        return false;
                    // Show and wait return early and skip the settle, since wait already runs time
                    // itself.
                    case "show":
                        Show();
                        return true;
                    case "wait":
                        Engine.Wait(float.Parse(rest, CultureInfo.InvariantCulture));
                        return true;
                    case "back":
                        Engine.PressBack();
                        break;
                    case "click":
                        Click(Resolve(rest));
                        break;
                    case "toggle":
                        // Flips isOn directly, with no interactable check, unlike Click.
                        Control<Toggle>(rest).isOn = !Control<Toggle>(rest).isOn;
                        break;
                    case "slide":
                        // The value is the last word and the path is everything before it, so
                        // paths may hold spaces: "slide Canvas/Vol Bar 0.5" sets "Canvas/Vol Bar"
                        // to 0.5. With no space, at is -1 and Substring throws
                        // ArgumentOutOfRangeException, which is an ArgumentException, so only its
                        // message prints.
                        var at = rest.LastIndexOf(' ');
                        Control<Slider>(rest.Substring(0, at)).value = float.Parse(rest.Substring(at + 1), CultureInfo.InvariantCulture);
                        break;
                    case "type":
                        Type(rest);
                        break;
                    default:
                        Console.WriteLine(Help);
                        return true;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("! " + (e is ArgumentException ? e.Message : e.ToString()));
            }
            Engine.Wait(SettleSeconds);
            return true;
        }

        static void Click(GameObject target)
        {
            var button = target.GetComponent<Button>();
            var toggle = target.GetComponent<Toggle>();
            // A usable button wins over a toggle on the same object; a non-interactable button
            // falls through to the toggle check.
            if (button != null && button.interactable)
            {
                button.onClick.Invoke();
            }
            else if (toggle != null && toggle.interactable)
            {
                toggle.isOn = !toggle.isOn;
            }
            else
            {
                throw new ArgumentException("no clickable button at " + PathOf(target.transform));
            }
        }

        /// <summary>"PATH TEXT": the longest leading run of words that names an input field is the path.</summary>
        static void Type(string rest)
        {
            var words = rest.Split(' ');
            // Tries the longest prefix first and always leaves at least one word as text. For
            // "Canvas/nameInput Ann Lee", "Canvas/nameInput Ann" fails and "Canvas/nameInput"
            // matches, giving "Ann Lee". A one-word rest skips the loop and throws.
            for (int n = words.Length - 1; n >= 1; n--)
            {
                var target = Find(string.Join(" ", words.Take(n)));
                if (target != null && target.GetComponent<InputField>() != null)
                {
                    // Replaces the field's text rather than appending to it.
                    target.GetComponent<InputField>().text = string.Join(" ", words.Skip(n));
                    return;
                }
            }
            throw new ArgumentException("no input field at the start of: " + rest);
        }

        static T Control<T>(string path) where T : Component
        {
            var control = Resolve(path).GetComponent<T>();
            if (control == null)
            {
                throw new ArgumentException("no " + typeof(T).Name + " at " + path);
            }
            return control;
        }

        static GameObject Resolve(string path)
        {
            var found = Find(path);
            if (found == null)
            {
                throw new ArgumentException("no active object at " + path + " (see show)");
            }
            return found;
        }

        static IEnumerable<Transform> Roots()
        {
            // Find and PathOf both number roots in the order of this sequence.
            return UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null);
        }

        static IEnumerable<Transform> Children(Transform parent)
        {
            // Only active children, in child order, so inactive objects appear in no path and take
            // no part in "#n" numbering.
            return Enumerable.Range(0, parent.childCount).Select(parent.GetChild).Where(t => t.gameObject.activeInHierarchy);
        }

        /// <summary>The name of an object within its path: "#n" follows a name that n earlier siblings share.</summary>
        static string Segment(Transform t, IEnumerable<Transform> siblings)
        {
            // Siblings Button, Text, Button: the second Button has one same-named sibling before
            // it, so its segment is "Button#1".
            int earlier = siblings.TakeWhile(s => s != t).Count(s => s.name == t.name);
            return earlier == 0 ? t.name : t.name + "#" + earlier;
        }

        static string PathOf(Transform t)
        {
            var siblings = t.parent == null ? Roots() : Children(t.parent);
            var segment = Segment(t, siblings);
            // Builds the path from the root down by recursing up through parents.
            return t.parent == null ? segment : PathOf(t.parent) + "/" + segment;
        }

        /// <summary>The active object at a path as show writes it ("name#n": the n+1th of that name), or null.</summary>
        public static GameObject Find(string path)
        {
            IEnumerable<Transform> level = Roots();
            Transform current = null;
            // Leading and trailing slashes are ignored.
            foreach (var part in path.Trim('/').Split('/'))
            {
                // Each candidate's segment is worked out against the same level, so "Button#1"
                // picks the second active Button there.
                current = level.FirstOrDefault(t => Segment(t, level) == part);
                if (current == null)
                {
                    return null;
                }
                level = Children(current);
            }
            return current == null ? null : current.gameObject;
        }

        /// <summary>The active scene and every active text, input, button, toggle and slider, by object path.</summary>
        static void Show()
        {
            Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
            // Roots are listed before walking them.
            foreach (var root in Roots().ToList())
            {
                Show(root);
            }
        }

        static string Line(string text)
        {
            // Escapes newlines so each entry stays on one output line.
            return text.Replace("\n", "\\n");
        }

        static void Show(Transform t)
        {
            var path = PathOf(t);
            var text = t.GetComponent<Text>();
            var tmp = t.GetComponent<TextMeshProUGUI>();
            var input = t.GetComponent<InputField>();
            var button = t.GetComponent<Button>();
            var toggle = t.GetComponent<Toggle>();
            var slider = t.GetComponent<Slider>();
            // Empty labels are skipped, but an input field prints even when its text is empty.
            if (text != null && text.text.Length > 0)
            {
                Console.WriteLine("  text   " + path + ": " + Line(text.text));
            }
            if (tmp != null && tmp.text.Length > 0)
            {
                Console.WriteLine("  text   " + path + ": " + Line(tmp.text));
            }
            if (input != null)
            {
                Console.WriteLine("  input  " + path + ": " + Line(input.text));
            }
            if (button != null)
            {
                // Marks the buttons that Click refuses.
                Console.WriteLine("  button " + path + (button.interactable ? "" : " (not interactable)"));
            }
            if (toggle != null)
            {
                Console.WriteLine("  toggle " + path + ": " + (toggle.isOn ? "on" : "off"));
            }
            if (slider != null)
            {
                Console.WriteLine("  slider " + path + ": " + slider.value.ToString(CultureInfo.InvariantCulture));
            }
            // Depth-first, each parent printed before its active children.
            foreach (var child in Children(t).ToList())
            {
                Show(child);
            }
        }
    }
}
