// Stand-in for DevExpress WinForms editors and layout (a commercial library that can't be had here): the skinned form,
// buttons, link label, message box, the grid's button editor and the layout control, on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class FormIconOptions
    {
        private readonly Form form;

        internal FormIconOptions(Form form)
        {
            this.form = form;
        }

        public Icon Icon { get => form.Icon; set => form.Icon = value; }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
            if (AppearanceObject.DefaultFont != null)
                Font = AppearanceObject.DefaultFont;
        }

        public FormIconOptions IconOptions { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        protected override void OnLoad(EventArgs e)
        {
            var skin = LookAndFeel.ActiveSkin;
            if (skin != null)
            {
                BackColor = skin.BackColor;
                ForeColor = skin.ForeColor;
                foreach (var grid in ControlTree.Of(this).OfType<DataGridView>())
                {
                    grid.EnableHeadersVisualStyles = false;
                    grid.BackgroundColor = grid.DefaultCellStyle.BackColor = grid.DefaultCellStyle.SelectionBackColor = grid.ColumnHeadersDefaultCellStyle.BackColor = skin.BackColor;
                    grid.DefaultCellStyle.ForeColor = grid.ColumnHeadersDefaultCellStyle.ForeColor = skin.ForeColor;
                }
                foreach (var link in ControlTree.Of(this).OfType<LinkLabel>())
                    link.LinkColor = skin.ForeColor;
            }
            base.OnLoad(e);
        }
    }

    public class SimpleButton : Button, ISuperTipOwner
    {
        /// <summary>
        /// Stored but never applied, where DevExpress applies the style controller's appearance and
        /// look and feel to the button.
        /// </summary>
        public object StyleController { get; set; }
        public SuperToolTip SuperTip { get; set; }
        SuperToolTip ISuperTipOwner.SuperTipAt(Point point) => SuperTip;
    }

    public class HyperlinkLabelControl : LinkLabel, ISuperTipOwner
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
        public SuperToolTip SuperTip { get; set; }
        SuperToolTip ISuperTipOwner.SuperTipAt(Point point) => SuperTip;

        protected override void OnCreateControl()
        {
            if (Appearance.Options.UseFont)
                Font = Appearance.Font;
            FitText();
            base.OnCreateControl();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Created)
                FitText();
        }

        // Sizes itself to its text, keeping the bottom right corner where the designer put it.
        private void FitText()
        {
            var corner = new Point(Right, Bottom);
            Size = PreferredSize;
            Location = corner - Size;
        }
    }

    public static class WindowsFormsSettings
    {
        // DevExpress reads its application-wide settings here; the stand-in has none.
        public static void LoadApplicationSettings() { }
    }

    public class AutoCloseOptions
    {
        public int Delay { get; set; }
        public bool ShowTimerOnDefaultButton { get; set; }
    }

    public class XtraMessageBoxArgs
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public DialogResult[] Buttons { get; set; }
        public AutoCloseOptions AutoCloseOptions { get; } = new AutoCloseOptions();
    }

    public static class XtraMessageBox
    {
        // A modal box with one button per result; with a Delay it closes itself with the first button's result.
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            using (var box = new XtraForm { Text = args.Caption, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen, MinimizeBox = false, MaximizeBox = false })
            using (var timer = new Timer { Interval = 250 })
            {
                var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, Padding = new Padding(12) };
                var buttons = new FlowLayoutPanel { AutoSize = true };
                buttons.Controls.AddRange(args.Buttons.Select(result => new SimpleButton { Text = result.ToString(), DialogResult = result }).ToArray());
                panel.Controls.Add(new Label { Text = args.Text, AutoSize = true, MaximumSize = new Size(480, 0) });
                panel.Controls.Add(buttons);
                box.Controls.Add(panel);
                var closing = DateTime.Now.AddMilliseconds(args.AutoCloseOptions.Delay);
                EventHandler tick = (s, e) =>
                {
                    var left = closing - DateTime.Now;
                    if (args.AutoCloseOptions.ShowTimerOnDefaultButton)
                        buttons.Controls[0].Text = $"{args.Buttons[0]} ({Math.Ceiling(left.TotalSeconds)})";
                    if (left <= TimeSpan.Zero)
                        box.DialogResult = args.Buttons[0];
                };
                if (args.AutoCloseOptions.Delay > 0)
                {
                    tick(null, null);
                    timer.Tick += tick;
                    timer.Start();
                }
                return box.ShowDialog();
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph }

    public class EditorButtonImageOptions : ImageOptions { }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, EditorButtonImageOptions imageOptions,
            KeyShortcut shortcut, SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
        {
            Kind = kind;
            // Only kind and super tip are kept. DevExpress's EditorButton also keeps the caption,
            // width, enabled state, visibility, image, shortcut, appearances, tool tip and tag.
            SuperTip = superTip;
        }

        public ButtonPredefines Kind { get; }
        public SuperToolTip SuperTip { get; }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : NamedComponent { }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public bool AutoHeight { get; set; }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(EditorButton button) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
    }
}

namespace DevExpress.XtraLayout
{
    // The layout items are kept as the designer set them; the LayoutControl holds the controls where the designer placed them.
    public class BaseLayoutItem : NamedComponent
    {
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; }
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        public string CustomizationFormText { get; set; }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class LayoutControl : Panel, System.ComponentModel.ISupportInitialize
    {
        public LayoutControlGroup Root { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public void BeginInit() { }
        public void EndInit() { }
    }
}
