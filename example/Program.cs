// The host example's frame loop: it starts the game at its Login scene and runs frames, taking the
// player's input as typed lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GameCore.Game.Common.Inventory.Weapons.Weapon.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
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
                    Wait(argument);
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
                case "press":
                    Press(argument);
                    break;
                case "drag":
                    var moved = argument.Split(' ');
                    Drag(moved[0], new Vector2(float.Parse(moved[1], CultureInfo.InvariantCulture), float.Parse(moved[2], CultureInfo.InvariantCulture)));
                    break;
                case "hold":
                    var held = argument.Split(' ', 2);
                    if (Fingers.ContainsKey(held[0]) || Press(held[0]))
                        Wait(held[1]);
                    break;
                case "release":
                    Release(argument);
                    break;
                case "screen":
                    PrintScreen();
                    break;
                case "pause":
                    // The app goes to the background, the server's clock runs on with no frames, and the app comes back.
                    var away = float.Parse(argument, CultureInfo.InvariantCulture);
                    MonoBehaviour.RunApplicationPause(true);
                    Time.realtimeSinceStartup += away;
                    MonoBehaviour.RunApplicationPause(false);
                    break;
                case "quit":
                    MonoBehaviour.RunApplicationQuit();
                    return false;
                case "":
                    break;
                default:
                    Console.WriteLine("Type: wait SECONDS | click NAME | press NAME | drag NAME DX DY | hold NAME SECONDS | release NAME | type NAME TEXT | slide NAME VALUE | pause SECONDS | screen | quit");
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

        private static void Wait(string seconds)
        {
            for (float time = 0; time < float.Parse(seconds, CultureInfo.InvariantCulture); time += FrameTime)
                MonoBehaviour.RunFrame(FrameTime);
        }

        /// <summary>A finger on the screen: the pointer target it pressed, where it is now, and whether it has moved.</summary>
        private class Finger
        {
            public MonoBehaviour Target;
            public PointerEventData Pointer;
            public bool Dragging;
        }

        /// <summary>The fingers held on the screen, by the name of what each pressed.</summary>
        private static readonly Dictionary<string, Finger> Fingers = new Dictionary<string, Finger>();

        /// <summary>Puts a finger on the middle of what is shown under that name: the pointer target itself, or an area inside one, which the target under it receives.</summary>
        private static bool Press(string name)
        {
            var place = Shown().LastOrDefault(t => t.name == name);
            var target = place == null ? null : Ancestors(place).SelectMany(t => t.GetComponents<MonoBehaviour>())
                .FirstOrDefault(b => b.isActiveAndEnabled && (b is IPointerDownHandler || b is IDragHandler));
            if (target == null)
            {
                Console.WriteLine($"No pointer target named {name} on screen");
                return false;
            }

            var middle = place is RectTransform area ? area.TransformPoint(area.rect.center) : place.position;
            var finger = Fingers[name] = new Finger { Target = target, Pointer = new PointerEventData { position = middle } };
            (target as IPointerDownHandler)?.OnPointerDown(finger.Pointer);
            return true;
        }

        /// <summary>Moves a held finger by so many pixels; its first move begins the drag.</summary>
        private static void Drag(string name, Vector2 delta)
        {
            if (!Fingers.TryGetValue(name, out var finger))
            {
                Console.WriteLine($"No finger holds {name}: press it first");
                return;
            }

            if (!finger.Dragging)
                (finger.Target as IBeginDragHandler)?.OnBeginDrag(finger.Pointer);
            finger.Dragging = true;
            finger.Pointer.position += delta;
            finger.Pointer.delta = delta;
            (finger.Target as IDragHandler)?.OnDrag(finger.Pointer);
        }

        /// <summary>Lifts a held finger: the pointer comes up before the drag ends, as in the engine.</summary>
        private static void Release(string name)
        {
            if (!Fingers.Remove(name, out var finger))
            {
                Console.WriteLine($"No finger holds {name}");
                return;
            }

            (finger.Target as IPointerUpHandler)?.OnPointerUp(finger.Pointer);
            if (finger.Dragging)
                (finger.Target as IEndDragHandler)?.OnEndDrag(finger.Pointer);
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

        /// <summary>The active, enabled components of a kind that are shown, in drawing order.</summary>
        private static IEnumerable<T> OnScreen<T>() where T : Behaviour =>
            Shown().SelectMany(t => t.GetComponents<T>()).Where(c => c.isActiveAndEnabled);

        /// <summary>
        /// The active objects in drawing order: the scene's hierarchy, depth first, so that what comes
        /// later is drawn on top. As in the engine, what lies in a canvas group that is transparent,
        /// not interactable or not blocking can't be reached.
        /// </summary>
        private static IEnumerable<Transform> Shown() =>
            UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null).SelectMany(Hierarchy)
                .Where(t => t.gameObject.activeInHierarchy && Ancestors(t).Select(a => a.GetComponent<CanvasGroup>()).All(g => g == null || g.alpha > 0 && g.interactable && g.blocksRaycasts));

        private static IEnumerable<Transform> Ancestors(Transform transform)
        {
            for (; transform != null; transform = transform.parent)
                yield return transform;
        }

        private static IEnumerable<Transform> Hierarchy(Transform transform) =>
            new[] { transform }.Concat(transform.Cast<Transform>().SelectMany(Hierarchy));

        /// <summary>The active scene's camera position, shown texts (with their place, if they stand in the world, as labels over heads do), input fields and sliders, and the names of its buttons that can be clicked.</summary>
        private static void PrintScreen()
        {
            Console.WriteLine($"[{SceneManager.ActiveScene}]");
            Console.WriteLine($"  camera: {Camera.main.transform.position}");
            // The player's avatar (in a match the local one, listed before the bots) and the weapon in its hands, the one animated.
            var avatar = OnScreen<AvatarTransformPoints>().FirstOrDefault(a => !a.gameObject.name.StartsWith("Bot_"));
            if (avatar != null)
            {
                var weapon = avatar.GetComponentsInChildren<Animator>().FirstOrDefault(a => a.isActiveAndEnabled && a.GetComponent<WeaponAnimatorView>() != null);
                Console.WriteLine($"  player: {avatar.transform.position} facing {Mathf.RoundToInt(avatar.transform.eulerAngles.y)}, weapon "
                    + (weapon == null ? "none" : weapon.transform.parent.gameObject.name + (weapon.CurrentState == null ? "" : $" ({weapon.CurrentState})")));
            }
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
