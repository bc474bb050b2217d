// Stand-in for the Android device (the launcher): it does Android's part and no more. It starts the
// launcher activity the way Android does, draws the page on screen as text, and turns commands into
// the touches and typing the platform would pass to the Forms elements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Globalization;
using Android.Bluetooth;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using AndroidApplication = Android.App.Application;

namespace AndroidHost
{
    public class Host
    {
        private const string Loading = "(loading...)";

        private readonly ConditionalWeakTable<object, Dictionary<object, View>> _itemViews = new ConditionalWeakTable<object, Dictionary<object, View>>();

        /// <summary>
        /// The device's application context: its USB manager, assets, receivers and toasts.
        /// </summary>
        public AndroidApplication Device { get; private set; }

        public Page Page => Xamarin.Forms.Application.Current?.MainPage;

        /// <summary>
        /// The Bluetooth scale paired with the device; each weighing queues a frame on its socket.
        /// </summary>
        public BluetoothDevice Scale { get; private set; }

        /// <summary>
        /// The Bluetooth receipt printer paired with the device; its socket keeps what it printed.
        /// </summary>
        public BluetoothDevice Printer { get; private set; }

        /// <summary>
        /// Launches the activity marked MainLauncher in the app's Android assembly on a fresh device,
        /// after prepare has plugged in what the device carries.
        /// </summary>
        public void Start(Action<AndroidApplication> prepare = null)
        {
            Device = new AndroidApplication();
            AndroidApplication.Context = Device;
            BluetoothAdapter.DefaultAdapter = new BluetoothAdapter();
            Scale = new BluetoothDevice("Toledo Prix");
            Printer = new BluetoothDevice("IMPRESSORA CAIXA", MajorDeviceClass.Imaging);
            BluetoothAdapter.DefaultAdapter.BondedDevices.Add(Scale);
            BluetoothAdapter.DefaultAdapter.BondedDevices.Add(Printer);
            prepare?.Invoke(Device);
            var launcher = typeof(Draberix.Pdv.Mobile.Android.MainActivity).Assembly.GetTypes()
                .Single(t => t.GetCustomAttribute<Android.App.ActivityAttribute>()?.MainLauncher == true);
            Device.StartActivity(launcher);
            WaitIdle();
        }

        /// <summary>
        /// Runs one command: show | tap TARGET | type TARGET = TEXT | drag SOURCE to TARGET | wait TEXT |
        /// weigh KG | printed.
        /// A target is an element's name, a button's or label's text, or an entry's placeholder.
        /// </summary>
        public string Run(string command)
        {
            var space = command.IndexOf(' ');
            var verb = space < 0 ? command : command.Substring(0, space);
            var argument = space < 0 ? string.Empty : command.Substring(space + 1).Trim();
            switch (verb)
            {
                case "show":
                    break;
                case "tap":
                    Tap(argument);
                    break;
                case "type":
                    var equals = argument.IndexOf('=');
                    if (equals < 0)
                        throw new ArgumentException("type TARGET = TEXT");
                    Type(argument.Substring(0, equals).Trim(), argument.Substring(equals + 1).Trim());
                    break;
                case "drag":
                    var to = argument.IndexOf(" to ", StringComparison.Ordinal);
                    if (to < 0)
                        throw new ArgumentException("drag SOURCE to TARGET");
                    Drag(argument.Substring(0, to).Trim(), argument.Substring(to + 4).Trim());
                    break;
                case "weigh":
                    Weigh(decimal.Parse(argument.Replace(',', '.'), CultureInfo.InvariantCulture));
                    return $"the scale reads {argument} kg";
                case "printed":
                    return Printed();
                case "wait":
                    if (!WaitFor(argument, TimeSpan.FromSeconds(15)))
                        throw new TimeoutException($"'{argument}' did not show");
                    break;
                default:
                    throw new ArgumentException("commands: show, tap TARGET, type TARGET = TEXT, drag SOURCE to TARGET, wait TEXT, weigh KG, printed, quit");
            }
            WaitIdle();
            return Render();
        }

        /// <summary>
        /// The scale sends its next reading: STX, the weight in grams as five digits, ETX.
        /// </summary>
        public void Weigh(decimal kilograms) =>
            Scale.Socket.Frames.Enqueue(Encoding.ASCII.GetBytes("\u0002" + ((int)(kilograms * 1000)).ToString("D5") + "\u0003"));

        /// <summary>
        /// What the printer received, as the text on its paper: ESC/POS commands left out.
        /// </summary>
        public string Printed()
        {
            var text = new StringBuilder();
            var bytes = Printer.Socket.Written;
            for (var i = 0; i < bytes.Length; i++)
            {
                if (bytes[i] == 0x1B || bytes[i] == 0x1D)
                    i += bytes[i + 1] == 0x6B || bytes[i + 1] == 0x28 ? SkipBlock(bytes, i) : 2;
                else if (bytes[i] == '\n' || bytes[i] >= 0x20)
                    text.Append((char)bytes[i]);
            }
            return text.ToString();
        }

        private static int SkipBlock(byte[] bytes, int at)
        {
            var end = Array.IndexOf(bytes, (byte)'\n', at);
            return (end < 0 ? bytes.Length : end) - at - 1;
        }

        public void Tap(string target)
        {
            var element = Find(target);
            switch (element)
            {
                case Button button:
                    button.SendPressed();
                    button.SendReleased();
                    button.SendClicked();
                    return;
                case Span span:
                    foreach (var tap in span.GestureRecognizers.OfType<TapGestureRecognizer>())
                        tap.SendTapped(span.Parent?.Parent as View);
                    return;
            }

            for (var current = element; current != null; current = current.Parent)
            {
                // A button without text laid over a tile (its last child) takes the touches of what
                // it covers, as the topmost view does on the device.
                if (current.Parent is Layout<View> tile && tile.Children.LastOrDefault() is Button cover && cover != current && cover.IsVisible && string.IsNullOrEmpty(cover.Text))
                {
                    cover.SendPressed();
                    cover.SendReleased();
                    cover.SendClicked();
                    return;
                }
                if (current is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                {
                    foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                        tap.SendTapped(view);
                    return;
                }
                if (current is Cell cell && cell.Parent is ListView listView)
                {
                    listView.NotifyRowTapped(listView.TemplatedItems.GetGlobalIndexOfItem(cell.BindingContext), cell);
                    return;
                }
                if (current.Parent is SelectableItemsView itemsView && itemsView.SelectionMode != SelectionMode.None)
                {
                    itemsView.SelectedItem = current.BindingContext;
                    return;
                }
            }
            throw new ArgumentException($"'{target}' can't be tapped");
        }

        /// <summary>
        /// A long press on the source starts its drag; lifting the finger on the target drops it.
        /// </summary>
        public void Drag(string source, string target)
        {
            var (from, drag) = Gesture<DragGestureRecognizer>(source);
            var (_, drop) = Gesture<DropGestureRecognizer>(target);
            _ = drop.SendDrop(new DropEventArgs(drag.SendDragStarting(from).Data.View));
        }

        private (View View, T Gesture) Gesture<T>(string target) where T : GestureRecognizer
        {
            for (Element current = Find(target); current != null; current = current.Parent)
                if (current is View view && view.GestureRecognizers.OfType<T>().FirstOrDefault() is T gesture)
                    return (view, gesture);
            throw new ArgumentException($"'{target}' can't be dragged or dropped on");
        }

        public void Type(string target, string text)
        {
            switch (Find(target))
            {
                case InputView input:
                    input.Text = text;
                    break;
                default:
                    throw new ArgumentException($"'{target}' is no text box");
            }
        }

        /// <summary>
        /// Waits until the text is on screen.
        /// </summary>
        public bool WaitFor(string text, TimeSpan timeout)
        {
            var until = DateTime.UtcNow + timeout;
            while (DateTime.UtcNow < until)
            {
                if (Render().Contains(text))
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// Waits until the app's background work has settled: the screen has not changed for a
        /// moment and shows no loading indicator, or has not changed for two seconds.
        /// </summary>
        public void WaitIdle()
        {
            var until = DateTime.UtcNow.AddSeconds(10);
            var last = Render();
            var stableSince = DateTime.UtcNow;
            while (DateTime.UtcNow < until && DateTime.UtcNow - stableSince < TimeSpan.FromMilliseconds(last.Contains(Loading) ? 2000 : 300))
            {
                Thread.Sleep(50);
                var now = Render();
                if (now != last)
                {
                    last = now;
                    stableSince = DateTime.UtcNow;
                }
            }
        }

        /// <summary>
        /// The page as text: one line for each visible element that shows something, indented by
        /// depth; hidden elements and their content are left out.
        /// </summary>
        public string Render()
        {
            for (var attempt = 0; ; attempt++)
            {
                try
                {
                    var text = new StringBuilder();
                    var page = Page;
                    if (page == null)
                        return "(no page)";
                    text.AppendLine($"== {page.GetType().Name} ==");
                    var names = Names(page);
                    foreach (var element in Visible(page))
                    {
                        var line = Describe(element.Element, names);
                        if (line != null)
                            text.Append(' ', element.Depth * 2).AppendLine(line);
                    }
                    return text.ToString();
                }
                catch (Exception) when (attempt < 5)
                {
                    // The app changed the page while it was being drawn; draw it again.
                    Thread.Sleep(20);
                }
            }
        }

        /// <summary>
        /// The element with that name, text or placeholder, the first on screen when several fit;
        /// "TARGET#2" takes the second.
        /// </summary>
        public Element Find(string target)
        {
            var index = 1;
            var hash = target.LastIndexOf('#');
            if (hash > 0 && int.TryParse(target.Substring(hash + 1), out var number))
            {
                index = number;
                target = target.Substring(0, hash);
            }

            var names = Names(Page);
            var matches = new List<Element>();
            foreach (var (element, _) in Visible(Page))
            {
                if (Matches(target, names.TryGetValue(element, out var name) ? name : null, element.AutomationId, TextOf(element), element is Entry entry ? entry.Placeholder : (element as Editor)?.Placeholder))
                    matches.Add(element);
                if (element is Label label && label.FormattedText != null)
                    matches.AddRange(label.FormattedText.Spans.Where(s => s.GestureRecognizers.Count > 0 && Matches(target, s.Text)));
            }
            if (matches.Count < index)
                throw new ArgumentException($"'{target}' is not on screen");
            return matches[index - 1];
        }

        private static bool Matches(string target, params string[] candidates) =>
            candidates.Any(c => c != null && string.Equals(Show(c).Trim(), target, StringComparison.OrdinalIgnoreCase));

        private IEnumerable<(Element Element, int Depth)> Visible(Element root)
        {
            var stack = new Stack<(Element, int)>();
            stack.Push((root, 0));
            while (stack.Count > 0)
            {
                var (element, depth) = stack.Pop();
                if (element is VisualElement visual && !visual.IsVisible)
                    continue;
                yield return (element, depth);
                foreach (var child in Enumerable.Reverse(Children(element)))
                    stack.Push((child, depth + 1));
            }
        }

        /// <summary>
        /// The children an element draws; a list draws one view for each of its items, made from
        /// its item template, as the platform's list renderers do.
        /// </summary>
        private List<Element> Children(Element element)
        {
            switch (element)
            {
                case ListView listView:
                    return listView.TemplatedItems.Cast<Element>().ToList();
                case ViewCell viewCell:
                    return viewCell.View == null ? new List<Element>() : new List<Element> { viewCell.View };
                case ItemsView itemsView:
                    return ItemViews(itemsView, itemsView.ItemsSource, itemsView.ItemTemplate);
                case StackLayout stackLayout when BindableLayout.GetItemsSource(stackLayout) != null:
                    return ((IElementController)stackLayout).LogicalChildren.ToList();
                default:
                    return ((IElementController)element).LogicalChildren.ToList();
            }
        }

        private List<Element> ItemViews(Element owner, IEnumerable items, DataTemplate template)
        {
            var views = new List<Element>();
            if (items == null || template == null)
                return views;
            var cache = _itemViews.GetOrCreateValue(owner);
            foreach (var item in items.Cast<object>().ToList())
            {
                if (item == null)
                    continue;
                if (!cache.TryGetValue(item, out var view))
                {
                    var content = (template is DataTemplateSelector selector ? selector.SelectTemplate(item, owner) : template).CreateContent();
                    view = content is ViewCell cell ? cell.View : (View)content;
                    view.BindingContext = item;
                    view.Parent = owner;
                    cache[item] = view;
                }
                views.Add(view);
            }
            return views;
        }

        private static Dictionary<Element, string> Names(Element root)
        {
            var names = new Dictionary<Element, string>();
            if (root != null && NameScope.GetNameScope(root) is NameScope scope)
            {
                var values = (Dictionary<object, string>)typeof(NameScope).GetField("_values", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scope);
                foreach (var pair in values.Where(v => v.Key is Element))
                    names[(Element)pair.Key] = pair.Value;
            }
            return names;
        }

        private static string Describe(Element element, Dictionary<Element, string> names)
        {
            names.TryGetValue(element, out var name);
            var suffix = (name == null ? string.Empty : $" #{name}") + (element is VisualElement visual && !visual.IsEnabled ? " (disabled)" : string.Empty);
            var tappable = element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any() ? "(tap) " : string.Empty;
            switch (element)
            {
                case Button button:
                    return $"[{Show(button.Text)}]{suffix}";
                case Entry entry:
                    return $"[{Show(entry.Placeholder ?? name ?? "entry")}: {(entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text)}]{suffix}";
                case Editor editor:
                    return $"[{Show(editor.Placeholder ?? name ?? "editor")}: {editor.Text}]{suffix}";
                case Switch toggle:
                    return $"[switch {(toggle.IsToggled ? "on" : "off")}]{suffix}";
                case CheckBox checkBox:
                    return $"[{(checkBox.IsChecked ? "x" : " ")}]{suffix}";
                case Picker picker:
                    return $"[picker: {picker.SelectedItem}]{suffix}";
                case ActivityIndicator indicator when indicator.IsRunning:
                    return Loading;
                case Label label:
                    var text = TextOf(label);
                    return string.IsNullOrWhiteSpace(text) ? null : tappable + Show(text) + suffix;
                default:
                    return tappable.Length > 0 || name != null ? $"{tappable}<{element.GetType().Name}>{suffix}" : null;
            }
        }

        private static string TextOf(Element element)
        {
            switch (element)
            {
                case Label label:
                    return label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                case Button button:
                    return button.Text;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Icon-font glyphs (private-use characters) are shown by their code, e.g. [F060].
        /// </summary>
        private static string Show(string text) =>
            text == null ? string.Empty : string.Concat(text.Select(c => c >= '\uE000' && c <= '\uF8FF' ? $"[{(int)c:X4}]" : c.ToString()));
    }
}
