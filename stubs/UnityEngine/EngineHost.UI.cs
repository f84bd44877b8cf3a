// Stand-in for what the engine's input and event system do with the UI (part of EngineHost): pointer clicks and
// hovers, typing, toggling, dragging, and a text print of what is on screen.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using TMPro;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.U2D;
using UnityEngine.UI;

namespace UnityEngine
{
    public static partial class EngineHost
    {
        private static readonly Regex richTextTag = new Regex(
            @"</?(b|i|u|s|color|size|sprite|font|link|mark|sup|sub|alpha|align|cspace|indent|line-height|line-indent|margin|nobr|noparse|lowercase|uppercase|allcaps|smallcaps|voffset|width|style|pos|rotate|space|mspace|font-weight|gradient|page|br)(=[^>]*)?>|<#[0-9a-fA-F]{3,8}>",
            RegexOptions.IgnoreCase);

        /// <summary>The UI part of Reset: no listener is left on the engine's static events.</summary>
        static partial void OnReset()
        {
            SpriteAtlasManager.Clear();
        }

        /// <summary>A left click on the button: onClick, only if it is active and interactable.</summary>
        public static void Click(Button b)
        {
            b.Press();
            EndOfHandlers();
        }

        /// <summary>
        /// Input is handled inside a frame's Update, so what a handler destroyed is gone (at the frame's end) before
        /// anything the handler made starts.
        /// </summary>
        private static void EndOfHandlers()
        {
            Object.RunDestroys();
        }

        /// <summary>
        /// A click (left unless said) on go: the nearest object from go upward with pointer-click handlers gets them all called,
        /// if go is active and no CanvasGroup above it lets raycasts through.
        /// </summary>
        public static void Click(GameObject go, PointerEventData.InputButton button = PointerEventData.InputButton.Left)
        {
            if (!Reachable(go))
            {
                return;
            }
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                List<IPointerClickHandler> handlers = Handlers<IPointerClickHandler>(t.gameObject);
                if (handlers.Count > 0)
                {
                    PointerEventData data = PointerData();
                    data.button = button;
                    handlers.ForEach(h => h.OnPointerClick(data));
                    EndOfHandlers();
                    return;
                }
            }
        }

        /// <summary>The pointer enters go: pointer-enter handlers of go and of the objects above it.</summary>
        public static void Hover(GameObject go)
        {
            if (Reachable(go))
            {
                PointerEventData data = PointerData();
                for (Transform t = go.transform; t != null; t = t.parent)
                {
                    Handlers<IPointerEnterHandler>(t.gameObject).ForEach(h => h.OnPointerEnter(data));
                }
            }
        }

        /// <summary>The pointer leaves go: pointer-exit handlers of go and of the objects above it.</summary>
        public static void Unhover(GameObject go)
        {
            PointerEventData data = PointerData();
            for (Transform t = go.transform; t != null; t = t.parent)
            {
                Handlers<IPointerExitHandler>(t.gameObject).ForEach(h => h.OnPointerExit(data));
            }
        }

        /// <summary>
        /// Types text into the field in place of its content, each character passing onValidateInput, then ends the
        /// edit with Enter: onValueChanged (on a change), then onEndEdit. Nothing when the field is not usable.
        /// </summary>
        public static void Type(TMP_InputField f, string text)
        {
            if (!f.IsUsable())
            {
                return;
            }
            var typed = new StringBuilder();
            foreach (char c in text)
            {
                char added = f.onValidateInput == null ? c : f.onValidateInput(typed.ToString(), typed.Length, c);
                if (added != '\0')
                {
                    typed.Append(added);
                }
            }
            f.text = typed.ToString();
            f.onEndEdit.Invoke(f.text);
            EndOfHandlers();
        }

        /// <summary>Clicks the toggle if it is not already in that state (a group may refuse to turn it off).</summary>
        public static void Toggle(Toggle t, bool on)
        {
            if (t.isOn != on)
            {
                t.Press();
                EndOfHandlers();
            }
        }

        /// <summary>Drags the slider to v (clamped and rounded as the slider does), if it is usable.</summary>
        public static void Drag(Slider s, float v)
        {
            if (s.IsUsable())
            {
                s.value = v;
                EndOfHandlers();
            }
        }

        /// <summary>
        /// What is on screen, one line per visible element in hierarchy order, indented two spaces per depth:
        /// texts; buttons as [label]; toggles as [x] label or [ ] label; sliders as label: value; input fields as
        /// label: &lt;text&gt;. A label is the control's first child text, else its name; " (off)" marks a control
        /// that is not interactable. Inactive objects, disabled components or canvases and CanvasGroups with alpha
        /// 0 hide what they hold.
        /// </summary>
        public static string Screen()
        {
            var sb = new StringBuilder();
            foreach (Transform root in SceneManager.Roots())
            {
                Print(root, 0, new HashSet<TMP_Text>(), sb);
            }
            return sb.ToString();
        }

        private static void Print(Transform t, int depth, HashSet<TMP_Text> used, StringBuilder sb)
        {
            GameObject go = t.gameObject;
            if (!go.activeSelf
                || System.Array.Exists(go.GetComponents<CanvasGroup>(), g => g.enabled && g.alpha <= 0f)
                || System.Array.Exists(go.GetComponents<Canvas>(), c => !c.enabled))
            {
                return;
            }
            string indent = new string(' ', depth * 2);
            foreach (Selectable s in go.GetComponents<Selectable>())
            {
                if (!s.isActiveAndEnabled)
                {
                    continue;
                }
                string off = s.IsInteractable() ? "" : " (off)";
                if (s is TMP_InputField field)
                {
                    used.UnionWith(go.GetComponentsInChildren<TMP_Text>(true));
                    sb.Append(indent).Append(go.name).Append(": <").Append(field.text).Append('>').Append(off).AppendLine();
                }
                else if (s is Slider slider)
                {
                    sb.Append(indent).Append(go.name).Append(": ").Append(slider.value.ToString("0.###", CultureInfo.InvariantCulture)).Append(off).AppendLine();
                }
                else if (s is Button || s is Toggle)
                {
                    string label = go.name;
                    foreach (TMP_Text text in go.GetComponentsInChildren<TMP_Text>())
                    {
                        if (!used.Contains(text) && Visible(text) is string shown)
                        {
                            used.Add(text);
                            label = shown;
                            break;
                        }
                    }
                    string line = s is Toggle toggle ? (toggle.isOn ? "[x] " : "[ ] ") + label : "[" + label + "]";
                    sb.Append(indent).Append(line.Replace("\n", " ")).Append(off).AppendLine();
                }
            }
            foreach (TMP_Text text in go.GetComponents<TMP_Text>())
            {
                if (!used.Contains(text) && Visible(text) is string shown)
                {
                    sb.Append(indent).Append(shown.Replace("\n", "\n" + indent)).AppendLine();
                }
            }
            for (int i = 0; i < t.childCount; i++)
            {
                Print(t.GetChild(i), depth + 1, used, sb);
            }
        }

        /// <summary>The text as displayed (rich-text tags dropped), or null when the component shows nothing.</summary>
        private static string Visible(TMP_Text text)
        {
            if (!text.isActiveAndEnabled || text.text == null)
            {
                return null;
            }
            string shown = richTextTag.Replace(text.text.Replace("\r", ""), "").Trim();
            return shown.Length == 0 ? null : shown;
        }

        private static bool Reachable(GameObject go)
        {
            return go.activeInHierarchy && !CanvasGroup.AnyAbove(go, g => !g.blocksRaycasts);
        }

        /// <summary>The handlers among go's components; a Behaviour only while active and enabled.</summary>
        private static List<T> Handlers<T>(GameObject go) where T : class
        {
            var found = new List<T>();
            foreach (Component c in go.GetComponents<Component>())
            {
                if (c is T handler && (!(c is Behaviour b) || b.isActiveAndEnabled))
                {
                    found.Add(handler);
                }
            }
            return found;
        }

        private static PointerEventData PointerData()
        {
            return new PointerEventData(null)
            {
                button = PointerEventData.InputButton.Left,
                position = new Vector2(MousePosition.x, MousePosition.y)
            };
        }
    }
}
