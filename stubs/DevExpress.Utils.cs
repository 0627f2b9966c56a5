// Stand-in for DevExpress WinForms (a commercial library that can't be had here): skins, look and feel, appearances,
// tool tips and the persistence behaviour, on System.Windows.Forms, with the members that Proof Of Life calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Skins;

namespace DevExpress.Skins
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class SkinAttribute : Attribute
    {
        public SkinAttribute(string name, int backColor, int foreColor)
        {
            Name = name;
            BackColor = Color.FromArgb(255, Color.FromArgb(backColor));
            ForeColor = Color.FromArgb(255, Color.FromArgb(foreColor));
        }

        public string Name { get; }
        public Color BackColor { get; }
        public Color ForeColor { get; }
    }

    public class SkinManager
    {
        public static SkinManager Default { get; } = new SkinManager();
        internal Dictionary<string, SkinAttribute> Skins { get; } = new Dictionary<string, SkinAttribute>();

        public void RegisterAssembly(Assembly assembly)
        {
            foreach (SkinAttribute skin in assembly.GetCustomAttributes(typeof(SkinAttribute), false))
                Skins[skin.Name] = skin;
        }

        // Skinned title bars: the system draws them here.
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;

        internal SkinAttribute ActiveSkin =>
            SkinManager.Default.Skins.TryGetValue((UseDefaultLookAndFeel ? Default : this).SkinName ?? "", out var skin) ? skin : null;
    }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum ToolTipAnchor { Default }
    public enum ToolTipType { Default, SuperTip }

    // A component that the designer names and wraps in BeginInit/EndInit: the stand-in has nothing to defer.
    public class NamedComponent : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    internal static class ControlTree
    {
        internal static IEnumerable<Control> Of(Control control) => control.Controls.Cast<Control>().SelectMany(Of).Prepend(control);
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseImage { get; set; }
    }

    public class AppearanceObject
    {
        public static Font DefaultFont { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        /// <summary>
        /// The key is dropped, and this stub has no Key property, unlike DevExpress's KeyShortcut,
        /// which keeps the key there.
        /// </summary>
        public KeyShortcut(Keys key) { }
    }

    public class ImageOptions
    {
        public Image Image { get; set; }
    }

    public class ToolTipItem
    {
        public DefaultBoolean AllowHtmlText { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public int LeftIndent { get; set; }
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem { }

    public class SuperToolTip
    {
        public DefaultBoolean AllowHtmlText { get; set; }
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
    }

    public class ToolTipControlInfo
    {
        /// <summary>
        /// The id argument is ignored here, while DevExpress keeps it in the info's Object
        /// property.
        /// </summary>
        public ToolTipControlInfo(object id, string text) { Text = text; }
        public string Text { get; }
        public string Title { get; set; }
        public Image ToolTipImage { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControlInfo Info { get; set; }
        public Control SelectedControl { get; set; }
        public Point ControlMousePosition { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    // A control whose tool tip the controller shows: its SuperTip at a point in its own coordinates.
    internal interface ISuperTipOwner
    {
        SuperToolTip SuperTipAt(Point point);
    }

    public class ToolTipController
    {
        private readonly ToolTip toolTip = new ToolTip();
        private readonly Timer restTimer = new Timer { Interval = 500 };
        private Control control;
        private Point position;
        private object place;
        private bool shown;

        public ToolTipController()
        {
            restTimer.Tick += (s, e) => Show();
        }

        public bool AllowHtmlText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int AutoPopDelay { get; set; } = 5000;
        public bool KeepWhileHovered { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        // The mouse resting on the control shows its tool tip; moving to another grid cell asks again.
        internal void Watch(Control watched)
        {
            watched.MouseMove += (s, e) =>
            {
                var hit = (watched as DataGridView)?.HitTest(e.X, e.Y);
                var at = hit == null ? watched : (object)(hit.RowIndex, hit.ColumnIndex);
                if (!at.Equals(place))
                {
                    toolTip.Hide(watched);
                    place = at;
                    shown = false;
                }
                if (!shown)
                {
                    control = watched;
                    position = e.Location;
                    restTimer.Stop();
                    restTimer.Start();
                }
            };
            watched.MouseLeave += (s, e) => Hide(watched);
            watched.MouseDown += (s, e) => Hide(watched);
        }

        private void Hide(Control watched)
        {
            restTimer.Stop();
            toolTip.Hide(watched);
            place = null;
        }

        private void Show()
        {
            restTimer.Stop();
            shown = true;
            var superTip = ((ISuperTipOwner)control).SuperTipAt(position);
            var title = superTip?.Items.OfType<ToolTipTitleItem>().FirstOrDefault();
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs { SelectedControl = control, ControlMousePosition = position };
            if (superTip != null)
                args.Info = new ToolTipControlInfo(control, string.Join(Environment.NewLine, superTip.Items.Where(i => i != title).Select(i => i.Text)))
                {
                    Title = title?.Text,
                    ToolTipImage = title?.ImageOptions.Image
                };
            GetActiveObjectInfo?.Invoke(this, args);
            if (args.Info == null)
                return;
            toolTip.ToolTipTitle = Plain(args.Info.Title);
            toolTip.Show(Plain(args.Info.Text), control, position.X, position.Y + 20, AutoPopDelay);
        }

        /// <summary>
        /// Tags are always stripped and drawn as plain text, whatever AllowHtmlText says.
        /// DevExpress renders them as formatting when HTML text is allowed.
        /// </summary>
        private static string Plain(string html) => Regex.Replace(html ?? "", "<[^>]*>", "");
    }

    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController(IContainer container)
        {
            container.Add(this);
        }

        public ToolTipController DefaultController { get; } = new ToolTipController();

        // Called for the form: each control on it that has a SuperTip gets the controller's tool tips.
        public void SetAllowHtmlText(Control control, DefaultBoolean allow)
        {
            // The allow value is ignored, where DevExpress uses it to set whether that control's
            // tool tips take HTML. Here the call only hooks controls up to the controller.
            foreach (var owner in ControlTree.Of(control).OfType<ISuperTipOwner>())
                DefaultController.Watch((Control)owner);
        }
    }
}

namespace DevExpress.Utils.Behaviors
{
    public abstract class Behavior
    {
        internal abstract void Attach(Control control);
    }

    public class BehaviorManager : NamedComponent
    {
        public BehaviorManager(IContainer container)
        {
            container.Add(this);
        }

        public void Attach<T>(Control control, Action<T> setUp) where T : Behavior, new()
        {
            var behavior = new T();
            setUp(behavior);
            behavior.Attach(control);
        }
    }
}

namespace DevExpress.Utils.Behaviors.Common
{
    public enum Storage { File }

    public class PersistenceBehaviorProperties
    {
        public Storage Storage { get; set; }
        public string Path { get; set; }
        public DefaultBoolean StoreChildLayouts { get; set; }
    }

    // Keeps a form's bounds and window state, and with StoreChildLayouts its grid columns' widths, as "name=value" lines.
    public class PersistenceBehavior : Behavior
    {
        public PersistenceBehaviorProperties Properties { get; } = new PersistenceBehaviorProperties();

        internal override void Attach(Control control)
        {
            var form = (Form)control;
            form.Load += (s, e) => Restore(form);
            form.FormClosed += (s, e) => Store(form);
        }

        private IEnumerable<DataGridViewColumn> Columns(Form form) => Properties.StoreChildLayouts != DefaultBoolean.True
            ? Enumerable.Empty<DataGridViewColumn>()
            : ControlTree.Of(form).OfType<DataGridView>().SelectMany(grid => grid.Columns.Cast<DataGridViewColumn>());

        private void Restore(Form form)
        {
            if (!File.Exists(Properties.Path))
                return;
            var values = File.ReadAllLines(Properties.Path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => pair[1]);
            if (values.TryGetValue("Bounds", out var bounds))
            {
                var b = bounds.Split(',').Select(int.Parse).ToArray();
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = new Rectangle(b[0], b[1], b[2], b[3]);
                form.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), values["WindowState"]);
            }
            foreach (var column in Columns(form))
                if (values.TryGetValue(column.DataGridView.Name + "." + column.Name, out var width))
                    column.Width = int.Parse(width);
        }

        private void Store(Form form)
        {
            var maximized = form.WindowState == FormWindowState.Maximized;
            var b = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            var lines = new List<string> { $"Bounds={b.X},{b.Y},{b.Width},{b.Height}", "WindowState=" + (maximized ? FormWindowState.Maximized : FormWindowState.Normal) };
            lines.AddRange(Columns(form).Select(column => $"{column.DataGridView.Name}.{column.Name}={column.Width}"));
            File.WriteAllLines(Properties.Path, lines);
        }
    }
}
