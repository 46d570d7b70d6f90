// The host example's frame loop: it starts the game at its Login scene and runs frames, taking the
// player's input as typed lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Example
{
    public static class Program
    {
        private const float FrameTime = 1f / 30;

        public static void Main(string[] args)
        {
            if (args.Contains("debug"))
                Host.MakeDebugBuild();
            SceneManager.SceneLoaded += sceneName => Console.WriteLine($"== scene {sceneName}");
            Host.Start();
            MonoBehaviour.RunFrame(FrameTime);

            for (var line = Console.ReadLine(); line != null; line = Console.ReadLine())
            {
                try
                {
                    if (!Run(line.Trim()))
                        return;
                }
                catch (Exception e)
                {
                    // As the engine does, an exception is logged and the game goes on.
                    Console.Error.WriteLine(e.InnerException ?? e);
                }
            }
        }

        /// <summary>Runs one typed line; false once the player quits.</summary>
        private static bool Run(string line)
        {
            var words = line.Split(' ', 2);
            var argument = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "wait":
                    for (float time = 0; time < float.Parse(argument, CultureInfo.InvariantCulture); time += FrameTime)
                        MonoBehaviour.RunFrame(FrameTime);
                    break;
                case "click":
                    Click(argument);
                    break;
                case "type":
                    var typed = argument.Split(' ', 2);
                    TypeInto(typed[0], typed.Length > 1 ? typed[1] : "");
                    break;
                case "slide":
                    var slid = argument.Split(' ', 2);
                    Slide(slid[0], float.Parse(slid[1], CultureInfo.InvariantCulture));
                    break;
                case "screen":
                    PrintScreen();
                    break;
                case "quit":
                    return false;
                case "":
                    break;
                default:
                    Console.WriteLine("Type: wait SECONDS | click NAME | type NAME TEXT | slide NAME VALUE | screen | quit");
                    break;
            }
            return true;
        }

        /// <summary>Clicks the active button of that name, the one drawn on top, or else presses and releases the pointer target of that name.</summary>
        private static void Click(string name)
        {
            var button = OnScreen<Button>().LastOrDefault(b => b.name == name);
            if (button != null)
            {
                if (button.IsInteractable())
                    button.onClick.Invoke();
                else
                    Console.WriteLine($"{name} is not interactable");
                return;
            }

            var target = OnScreen<MonoBehaviour>().LastOrDefault(b => b.name == name && b is IEventSystemHandler);
            if (target == null)
            {
                Console.WriteLine($"No active button or pointer target named {name}");
                return;
            }

            var pointer = new PointerEventData { position = target.transform.position };
            (target as IPointerDownHandler)?.OnPointerDown(pointer);
            (target as IPointerClickHandler)?.OnPointerClick(pointer);
            (target as IPointerUpHandler)?.OnPointerUp(pointer);
        }

        /// <summary>Puts the text into the active input field of that name and ends the edit, as a player does.</summary>
        private static void TypeInto(string name, string text)
        {
            var field = OnScreen<InputField>().LastOrDefault(f => f.name == name);
            if (field == null)
            {
                Console.WriteLine($"No active input field named {name}");
                return;
            }
            field.text = text;
            field.onEndEdit.Invoke(field.text);
        }

        /// <summary>Moves the active slider of that name to the value.</summary>
        private static void Slide(string name, float value)
        {
            var slider = OnScreen<Slider>().LastOrDefault(s => s.name == name);
            if (slider == null)
            {
                Console.WriteLine($"No active slider named {name}");
                return;
            }
            slider.value = value;
            slider.onValueChanged.Invoke(slider.value);
        }

        /// <summary>The active, enabled components of a kind in drawing order: the scene's hierarchy, depth first, so that what comes later is drawn on top.</summary>
        private static IEnumerable<T> OnScreen<T>() where T : Behaviour =>
            UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null).SelectMany(Hierarchy)
                .SelectMany(t => t.GetComponents<T>()).Where(c => c.isActiveAndEnabled);

        private static IEnumerable<Transform> Hierarchy(Transform transform) =>
            new[] { transform }.Concat(transform.Cast<Transform>().SelectMany(Hierarchy));

        /// <summary>The active scene's camera position, shown texts (with their place, if they stand in the world, as labels over heads do), input fields and sliders, and the names of its buttons that can be clicked.</summary>
        private static void PrintScreen()
        {
            Console.WriteLine($"[{SceneManager.ActiveScene}]");
            Console.WriteLine($"  camera: {Camera.main.transform.position}");
            foreach (var text in OnScreen<Text>().Where(t => t.text != ""))
                Console.WriteLine($"  {text.name}: {text.text}" + (text.transform.position == Vector3.zero ? "" : $" at {text.transform.position}"));
            foreach (var field in OnScreen<InputField>())
                Console.WriteLine($"  {field.name}: [{field.text}]");
            foreach (var slider in OnScreen<Slider>())
                Console.WriteLine($"  {slider.name}: {slider.value.ToString(CultureInfo.InvariantCulture)}");
            var buttons = OnScreen<Button>().Where(b => b.IsInteractable());
            Console.WriteLine("  buttons: " + string.Join(" ", buttons.Select(b => b.name)));
        }
    }
}
