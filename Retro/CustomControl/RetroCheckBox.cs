/*
 * A check box built from a square RetroButton as the box and a Label for its text. The selected
 * state is shown only by the box's back colour, white for selected and black for not. A click on
 * the box toggles the state, raises SelectedChanged and repaints. Setting IsSelected in code
 * recolours the box and repaints but raises no event, and RetroRadioButton relies on this to clear
 * other boxes without looping. IsActive is passed on to the box button.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Retro.Helper;

namespace Retro.CustomControl
{
    public partial class RetroCheckBox : UserControl
    {
        /// <summary>
        /// Repaint callback; it is also handed to the child button, and IsSelected and btn_Click
        /// call it without a null check.
        /// </summary>
        private RetroHelper.MainFormDrawing m_mainformDrawing;
        private bool m_bSelected;
        private bool m_bActive = true;

        /// <summary>
        /// Raised with this control only from a user click, never from the IsSelected setter.
        /// </summary>
        public event RCBSelectedChenged SelectedChanged;

        public bool IsSelected
        {
            get { return m_bSelected; }
            set
            {
                // Every RetroButton child is recoloured; the Label child is skipped by the cast.
                m_bSelected = value;

                foreach (Control c in Controls)
                {
                    RetroButton rtr = c as RetroButton;
                    if (rtr != null)
                    {
                        if (m_bSelected)
                            rtr.BackColor = Color.White;
                        else
                            rtr.BackColor = Color.Black;
                    }
                }
                m_mainformDrawing.Invoke();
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
        public RetroCheckBox(RetroHelper.MainFormDrawing mainfromDrawing, Size size, string text, Font font, bool isSelected, bool isEnable)
        {
            InitializeComponent();
            m_mainformDrawing = mainfromDrawing;
            // The width grows by the height to make room for a square box. For example, a size of
            // 100x20 becomes 120x20: a 20x20 box at x=0 and a 100x20 label at x=20.
            Size = new Size(size.Width + size.Height, size.Height);
            BackColor = Color.Transparent;
            // The field is set directly because the children don't exist yet; AddControls reads it
            // for the box's starting colour.
            m_bSelected = isSelected;
            AddControls(text, font);
            IsActive = isEnable;
        }

        private void AddControls(string lblText, Font font)
        {
            // The box is created active, and the IsActive assignment at the end of the constructor
            // then brings it in line with isEnable.
            RetroButton rtr = new RetroButton(m_mainformDrawing, true);
            rtr.Size = new Size(Size.Height, Size.Height);
            rtr.Location = new Point(0, 0);
            rtr.Text = "";
            rtr.Click += btn_Click;
            if (m_bSelected)
                rtr.BackColor = Color.White;
            else
                rtr.BackColor = Color.Black;

            Controls.Add(rtr);

            Label lbl = new Label();
            lbl.Text = lblText;
            // The label takes the remaining width, which is the original width passed to the
            // constructor.
            lbl.Size = new Size(Size.Width - Size.Height, Size.Height);
            lbl.Location = new Point(Size.Height, 0);
            lbl.TextAlign = ContentAlignment.MiddleLeft;
            lbl.Font = font;
            lbl.UseCompatibleTextRendering = true;
            lbl.BackColor = Color.Transparent;
            Controls.Add(lbl);
        }

        /// <summary>
        /// Sets this control's colour and selectability, then passes the same state on to the box
        /// button.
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

        private void btn_Click(object sender, EventArgs e)
        {
            if (m_bActive)
            {

                // Each click flips the state, so clicking a selected box clears it.
                m_bSelected = !m_bSelected;
                RetroButton rtr = sender as RetroButton;
                if (rtr != null)
                {
                    if (m_bSelected)
                        rtr.BackColor = Color.White;
                    else
                        rtr.BackColor = Color.Black;
                }
                // The event is raised after the box is recoloured, so handlers read the new
                // IsSelected.
                if (SelectedChanged != null)
                    SelectedChanged(this);
                m_mainformDrawing.Invoke();
            }
        }
    }
}
