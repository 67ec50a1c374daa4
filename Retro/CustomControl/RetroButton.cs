/*
 * A flat button that shows its state through its text colour: orange while hovered or focused,
 * white otherwise, and gray while inactive. After each colour change it calls the main-form
 * drawing callback so the owner can repaint. One constructor builds the button from scratch. The
 * other copies layout, text and dialog result from an existing Button so it can take that button's
 * place. IsActive routes through StateChange, and every mouse and focus handler does nothing while
 * the button is inactive.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Retro.Helper;

namespace Retro.CustomControl
{
    public partial class RetroButton : Button
    {
        /// <summary>
        /// Repaint callback called after each hover or focus colour change; it may be null, so each
        /// handler checks it first.
        /// </summary>
        private RetroHelper.MainFormDrawing m_mainformDrawing;
        private bool m_bActive = true;

        /// <summary>
        /// The setter always runs StateChange, even when the value does not change, so assigning it
        /// also reapplies colour and selectability.
        /// </summary>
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
        /// Returning false hides the dotted focus rectangle; focus is shown only by the orange
        /// text.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
        public RetroButton(RetroHelper.MainFormDrawing mainformDrawing, bool isEnable)
        {
            InitializeComponent();
            m_mainformDrawing = mainformDrawing;
            this.FlatStyle = FlatStyle.Flat;
            this.MouseEnter += RetroButton_MouseEnter;
            this.MouseLeave += RetroButton_MouseLeave;
            this.GotFocus += RetroButton_GotFocus;
            this.LostFocus += RetroButton_LostFocus;
            // IsActive is set last so that StateChange's colour overrides the White set by
            // InitializeComponent when the button starts inactive.
            IsActive = isEnable;
        }
        /// <summary>
        /// The source's Enabled value becomes IsActive rather than Enabled, so an inactive copy
        /// stays enabled but turns gray and unselectable and ignores hover and focus.
        /// </summary>
        public RetroButton(Button source, RetroHelper.MainFormDrawing mainformDrawing)
        {
            InitializeComponent();
            m_mainformDrawing = mainformDrawing;
            Name = source.Name;
            Location = source.Location;
            Size = source.Size;
            TabIndex = source.TabIndex;
            Text = source.Text;
            Font = source.Font;
            Anchor = source.Anchor;

            this.DialogResult = source.DialogResult;

            this.FlatStyle = FlatStyle.Flat;
            // A transparent pressed colour keeps the flat button from switching to a separate back
            // colour while the mouse is held down.
            this.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.MouseEnter += RetroButton_MouseEnter;
            this.MouseLeave += RetroButton_MouseLeave;
            this.GotFocus += RetroButton_GotFocus;
            this.LostFocus += RetroButton_LostFocus;
            IsActive = source.Enabled;
        }

        /// <summary>
        /// Clearing Selectable stops an inactive button from taking focus; the colour is white or
        /// gray here, never orange.
        /// </summary>
        private void StateChange()
        {
            if (m_bActive)
            {
                this.ForeColor = Color.White;
                SetStyle(ControlStyles.Selectable, true);
            }
            else
            {
                this.ForeColor = Color.Gray;
                SetStyle(ControlStyles.Selectable, false);
            }
        }

        void RetroButton_LostFocus(object sender, EventArgs e)
        {
            if (m_bActive)
            {
                ForeColor = Color.White;
                if (m_mainformDrawing != null)
                    m_mainformDrawing.Invoke();
            }
        }

        void RetroButton_GotFocus(object sender, EventArgs e)
        {
            if (m_bActive)
            {
                ForeColor = Color.Orange;
                if (m_mainformDrawing != null)
                    m_mainformDrawing.Invoke();
            }
        }

        void RetroButton_MouseLeave(object sender, EventArgs e)
        {
            if (m_bActive)
            {
                // While the button still has focus the orange is kept, because focus alone also
                // shows orange.
                if (!Focused)
                    ForeColor = Color.White;
                if (m_mainformDrawing != null)
                    m_mainformDrawing.Invoke();
            }
        }

        void RetroButton_MouseEnter(object sender, EventArgs e)
        {
            if (m_bActive)
            {
                ForeColor = Color.Orange;
                // Hovering also moves focus here, so the previously focused button gets LostFocus
                // and turns white, leaving a single orange button.
                Focus();
                if (m_mainformDrawing != null)
                    m_mainformDrawing.Invoke();
            }
        }
    }
}
