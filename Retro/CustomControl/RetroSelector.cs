/*
 * A selector that steps through a list of strings with "<" and ">" buttons on either side of a
 * centred label, wrapping at both ends. The layout depends on the list. Two or more items get both
 * buttons and the label, and one item gets a full-width label only. A null list gets a full-width
 * "Blank" label, and an empty array adds no children. Only button clicks raise SelectIndexChanged
 * and repaint; setting SelectedIndex or SelectedItem just relabels. SetNewItemList swaps the list
 * and rebuilds the children with the fonts kept from construction.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using Retro.Helper;

namespace Retro.CustomControl
{
    public partial class RetroSelector : UserControl
    {
        private RetroHelper.MainFormDrawing m_mainformDrawing;
        /// <summary>
        /// Null when the control was built without a list; ChangeLabelText and the click handlers
        /// index into it directly.
        /// </summary>
        private string[] m_list;
        /// <summary>
        /// Index of the shown item; no code path here checks it against the list bounds.
        /// </summary>
        private int m_currentIndex;
        /// <summary>
        /// Both fonts are kept only so that SetNewItemList can rebuild the children with them.
        /// </summary>
        private Font m_textFont;
        private Font m_buttonFont;
        private bool m_bActive = true;

        /// <summary>
        /// Raised with the new index after a button click, before the repaint.
        /// </summary>
        public event RLBSelectIndexChanged SelectIndexChanged;
        public int SelectedIndex
        {
            get { return m_currentIndex; }
            set 
            {
                // Not range-checked, and it raises no event and does no repaint; the label changes
                // at once through ChangeLabelText.
                m_currentIndex = value;
                ChangeLabelText();
            }
        }
        public string SelectedItem
        {
            get { return m_list[m_currentIndex]; }
            set
            {
                // Goes through SelectedIndex so the label follows. FindIndex gives -1 when the value
                // is absent, so the value must be one of the items.
                SelectedIndex = m_list.ToList().FindIndex(s => s == value);
            }
        }
        public bool IsActive
        {
            get { return m_bActive; }
            set
            {
                m_bActive = value;
                StateChange();
            }
        }
        /// <summary>
        /// params yields an empty array rather than null when called with no items, but a call with
        /// no items binds to the overload below, which leaves the list null.
        /// </summary>
        public RetroSelector(Size size, Font textFont, Font buttonFont, RetroHelper.MainFormDrawing mainformDrawing, bool isEnable, params string[] list)
        {
            InitializeComponent();
            m_mainformDrawing = mainformDrawing;
            this.Size = size;
            m_list = list;
            m_currentIndex = 0;
            AddControls(mainformDrawing, textFont, buttonFont);
            IsActive = isEnable;
        }
        /// <summary>
        /// With no list the field stays null, so AddControls shows the single "Blank" label.
        /// </summary>
        public RetroSelector(Size size, Font textFont, Font buttonFont, RetroHelper.MainFormDrawing mainformDrawing, bool isEnable)
        {
            InitializeComponent();
            m_mainformDrawing = mainformDrawing;
            this.Size = size;
            m_currentIndex = 0;
            AddControls(mainformDrawing, textFont, buttonFont);
            IsActive = isEnable;
        }

        private void AddControls(RetroHelper.MainFormDrawing mfd, Font textFont, Font buttonFont)
        {
            // Set in AddControls, so each rebuild also sets the transparent background again.
            BackColor = Color.Transparent;
            m_textFont = textFont;
            m_buttonFont = buttonFont;
            if (m_list != null)
            {
                // With two or more items, a size of 100x20 gives "<" at x=0, ">" at x=80 (both
                // 20x20), and a 60x20 label between them at x=20.
                if (m_list.Length >= 2)
                {
                    RetroButton prevBtn = new RetroButton(mfd, true);
                    prevBtn.Text = "<";
                    prevBtn.Size = new Size(Size.Height, Size.Height);
                    prevBtn.Location = new Point(0, 0);
                    prevBtn.Click += prevButton_Click;
                    prevBtn.Font = buttonFont;

                    RetroButton nextBtn = new RetroButton(mfd, true);
                    nextBtn.Text = ">";
                    nextBtn.Size = new Size(Size.Height, Size.Height);
                    nextBtn.Location = new Point(Size.Width - Size.Height, 0);
                    nextBtn.Click += nextButton_Click;
                    nextBtn.Font = buttonFont;

                    Label label = new Label();
                    if (m_list != null)
                        label.Text = m_list[m_currentIndex];
                    else
                        label.Text = "Blank";
                    label.TextAlign = ContentAlignment.MiddleCenter;
                    label.AutoSize = false;
                    label.UseCompatibleTextRendering = true;
                    label.Size = new Size(Size.Width - Size.Height * 2, Size.Height);
                    label.Location = new Point(Size.Height, 0);
                    label.Font = textFont;
                    label.BorderStyle = BorderStyle.FixedSingle;
                    label.BackColor = Color.Black;
                    label.MouseClick += label_MouseClick;


                    Controls.Add(prevBtn);
                    Controls.Add(nextBtn);
                    Controls.Add(label);
                }
                else if (m_list.Length == 1)
                {
                    Label label = new Label();
                    label.Text = m_list.First();
                    label.TextAlign = ContentAlignment.MiddleCenter;
                    label.AutoSize = false;
                    label.UseCompatibleTextRendering = true;
                    label.Size = new Size(Size.Width, Size.Height);
                    label.Location = new Point(0, 0);
                    label.Font = textFont;
                    label.BorderStyle = BorderStyle.FixedSingle;
                    label.BackColor = Color.Black;
                    label.MouseClick += label_MouseClick;

                    Controls.Add(label);
                }
            }
            else
            {
                // A null list shows placeholder text only.
                Label label = new Label();
                label.Text = "Blank";
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.AutoSize = false;
                label.UseCompatibleTextRendering = true;
                label.Size = new Size(Size.Width, Size.Height);
                label.Location = new Point(0, 0);
                label.Font = textFont;
                label.BorderStyle = BorderStyle.FixedSingle;
                label.BackColor = Color.Black;
                label.MouseClick += label_MouseClick;

                Controls.Add(label);
            }

        }

        /// <summary>
        /// Updates every Label child, so it needs a non-null list and an index within range.
        /// </summary>
        private void ChangeLabelText()
        {
            foreach (Control c in Controls)
            {
                Label lbl = c as Label;
                if (lbl != null)
                    lbl.Text = m_list[m_currentIndex];
            }
        }

        /// <summary>
        /// Only the button children get IsActive; the labels set no ForeColor of their own, so they
        /// take this control's colour through WinForms' ambient ForeColor.
        /// </summary>
        private void StateChange()
        {
            if (m_bActive)
            {
                this.ForeColor = Color.White;
                SetStyle(ControlStyles.Selectable, true);

                foreach (Control c in Controls)
                {
                    RetroButton rtr = c as RetroButton;
                    if (rtr != null)
                        rtr.IsActive = true;
                }
            }
            else
            {
                this.ForeColor = Color.Gray;
                SetStyle(ControlStyles.Selectable, false);

                foreach (Control c in Controls)
                {
                    RetroButton rtr = c as RetroButton;
                    if (rtr != null)
                        rtr.IsActive = false;
                }
            }
        }
        /// <summary>
        /// Rebuilds all children from scratch in the current active state, keeping the current
        /// index while it is in range for the new list and going back to the first item when not.
        /// </summary>
        public void SetNewItemList(params string[] list)
        {
            m_list = list;
            // The index is reset only when it falls past the new end: an index of 4 with a new
            // three-item list becomes 0, while an index of 1 is kept.
            if (m_list != null && m_currentIndex >= m_list.Length)
                m_currentIndex = 0;
            // Enumerates a copy, because disposing a child removes it from Controls during the
            // loop.
            foreach (Control c in Controls.Cast<Control>().ToList())
                c.Dispose();
            this.Controls.Clear();
            AddControls(m_mainformDrawing, m_textFont, m_buttonFont);
            // AddControls always creates active buttons, so StateChange applies the stored active
            // state to the new children.
            StateChange();
        }
        private void nextButton_Click(object sender, EventArgs e)
        {
            if (m_bActive)
            {
                // Wraps forward: with three items, index 2 becomes 3 and then 0.
                m_currentIndex++;
                if (m_currentIndex == m_list.Length)
                    m_currentIndex = 0;
                ChangeLabelText();
                if (SelectIndexChanged != null)
                    SelectIndexChanged(m_currentIndex);
                m_mainformDrawing.Invoke();
            }
        }

        private void prevButton_Click(object sender, EventArgs e)
        {
            if (m_bActive)
            {
                m_currentIndex--;
                // Wraps backward: with three items, index 0 becomes -1 and then 2.
                if (m_currentIndex == -1)
                    m_currentIndex = m_list.Length - 1;
                ChangeLabelText();
                if (SelectIndexChanged != null)
                    SelectIndexChanged(m_currentIndex);
                m_mainformDrawing.Invoke();
            }
        }

        private void label_MouseClick(object sender, MouseEventArgs e)
        {
        }
    }
}
