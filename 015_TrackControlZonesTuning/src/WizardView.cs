/*
 * Views of the MIF/MID import wizard. WizardView lays out a bold title with an optional image, a
 * text line, optional inputs and a bottom row of buttons. Each subclass adds its inputs and
 * buttons in its constructor and wires each button straight to a method of the state or finder it
 * was given.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace TrackControl.Zones.Tuning
{
    /// <summary>
    /// Основа видов мастера импорта: картинка, заголовок, текст, поле ввода и кнопки внизу
    /// </summary>
    public class WizardView : XtraUserControl
    {
        private readonly FlowLayoutPanel _buttons;
        private readonly Label _title;
        private readonly Label _text;

        public WizardView(Image image, string title, string text)
        {
            Size = new Size(300, 200);
            // Right-to-left flow puts the first added button at the right edge, so in StartView
            // the hide button is rightmost and the find button is leftmost.
            _buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft, Name = "_buttons" };
            _text = new Label { Dock = DockStyle.Top, Height = 48, Text = text, Name = "_textLbl" };
            // The left padding is the image width plus 8 pixels, so the title text starts after
            // the image instead of over it; with no image there is no padding.
            _title = new Label
            {
                Dock = DockStyle.Top,
                Height = 64,
                Text = title,
                Image = image,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleLeft,
                Padding = new Padding(image == null ? 0 : image.Width + 8, 0, 0, 0),
                Font = new Font(Font, FontStyle.Bold),
                Name = "_titleLbl"
            };
            // Docking is laid out from the last added control backwards, so the title takes the
            // top edge first, the text goes below it, and the buttons take the bottom.
            Controls.Add(_buttons);
            Controls.Add(_text);
            Controls.Add(_title);
        }

        /// <summary>Поле или список под текстом</summary>
        protected void AddInput(Control input)
        {
            input.Dock = DockStyle.Top;
            Controls.Add(input);
            // Bringing the input to the front makes it dock after the title and text, so it sits
            // below them; each later input lands below the earlier ones.
            input.BringToFront();
        }

        protected SimpleButton AddButton(string name, string text, EventHandler click)
        {
            SimpleButton button = new SimpleButton { Name = name, Text = text, AutoSize = true };
            button.Click += click;
            _buttons.Controls.Add(button);
            return button;
        }

        /// <summary>Вид уходит из панели мастера</summary>
        public void Release()
        {
            // The view is detached from the wizard panel before disposal and cannot be shown again
            // afterwards.
            Parent = null;
            Dispose();
        }
    }

    /// <summary>Выбор MIF-файла</summary>
    public class StartView : WizardView
    {
        private readonly TextBox _path = new TextBox { Name = "_pathBox" };

        /// <summary>
        /// The caption's &lt;b&gt; and &lt;/b&gt; markers are removed, since a Label shows its text
        /// as is.
        /// </summary>
        public StartView(IMifFinder finder, Image image, string caption, string message)
            : base(image, caption.Replace("<b>", "").Replace("</b>", ""), message)
        {
            AddInput(_path);
            AddButton("_hideBtn", Properties.Resources.ImportMIFStartHide, delegate { finder.OnHide(); });
            AddButton("_continueBtn", Properties.Resources.ImportMIFContinue, delegate
            {
                // An empty path is ignored and no error is shown.
                if (_path.Text.Length > 0) finder.PathSelected(_path.Text);
            });
            AddButton("_findBtn", Properties.Resources.ImportMIFStartFindFile, delegate
            {
                using (OpenFileDialog open = new OpenFileDialog { Filter = Properties.Resources.ImportMIFStartMaskFileSelect })
                {
                    // Choosing a file both fills the box and continues at once, without the
                    // continue button.
                    if (open.ShowDialog(this) == DialogResult.OK)
                    {
                        _path.Text = open.FileName;
                        finder.PathSelected(open.FileName);
                    }
                }
            });
        }
    }

    /// <summary>MIF-файл не читается</summary>
    public class BadMIFView : WizardView
    {
        internal BadMIFView(BadMIFState state)
            : base(state.Image, state.Message, String.Empty)
        {
            AddButton("_cancelBtn", Properties.Resources.UI_TuningCancel, delegate { state.onCancel(); });
            AddButton("_backBtn", Properties.Resources.ImportMIFBack, delegate { state.StepBack(); });
        }
    }

    /// <summary>MID-файл не читается: зоны получат имя по умолчанию</summary>
    internal class BadMIDView : WizardView
    {
        private readonly TextBox _name = new TextBox { Name = "_nameBox" };

        internal BadMIDView(BadMIDState state)
            : base(state.Image, state.Message, Properties.Resources.ImportMIFDefaultNameZone)
        {
            _name.Text = state.DefaultName;
            AddInput(_name);
            AddButton("_continueBtn", Properties.Resources.ImportMIFContinue, delegate
            {
                // The edited name is written back to the state before StepForward, so the next
                // step uses it.
                state.DefaultName = _name.Text;
                state.StepForward();
            });
            AddButton("_backBtn", Properties.Resources.ImportMIFBack, delegate { state.StepBack(); });
        }
    }

    /// <summary>Колонка MID-файла с именами зон</summary>
    public class AdjustView : WizardView
    {
        private readonly ComboBox _columns = new ComboBox { Name = "_columnBox", DropDownStyle = ComboBoxStyle.DropDownList };

        public AdjustView(AdjustMIDState state)
            : base(General.Shared.MIFSearch, Properties.Resources.ImportMIFMainImportFromMIF, Properties.Resources.ImportMIFAdjustShowColumn)
        {
            _columns.Items.Add(Properties.Resources.ImportMIFDefault);
            _columns.Items.AddRange(state.Columns);
            // Index 0 is the default-name entry, so the first real column is preselected whenever
            // the MID file has any columns.
            _columns.SelectedIndex = state.Columns.Length > 0 ? 1 : 0;
            AddInput(_columns);
            // Subtracting 1 removes the default entry's offset. Example: with columns Name and Id,
            // choosing Id (index 2) passes 1, and choosing the default entry passes -1.
            AddButton("_continueBtn", Properties.Resources.ImportMIFContinue, delegate { state.StepForward(_columns.SelectedIndex - 1); });
            AddButton("_backBtn", Properties.Resources.ImportMIFBack, delegate { state.StepBack(); });
        }
    }

    /// <summary>Ход сохранения</summary>
    public class ProgressView : WizardView
    {
        private readonly ProgressBar _progress = new ProgressBar { Name = "_progress" };

        public ProgressView(Image image, string text, int max)
            : base(image, text, String.Empty)
        {
            // Maximum is at least 1, so a count of zero still gives a valid bar.
            _progress.Maximum = Math.Max(max, 1);
            AddInput(_progress);
        }

        public void SetProgress(int value)
        {
            // Values above Maximum are clamped to it.
            _progress.Value = Math.Min(value, _progress.Maximum);
        }
    }

    /// <summary>Импорт завершен</summary>
    public class FinishView : WizardView
    {
        public FinishView(FinishState state, string title, string message)
            : base(General.Shared.TickBig, title, message)
        {
            AddButton("_okBtn", "OK", delegate { state.Close(); });
        }
    }
}
