/*
 * Replaces a group of WinForms RadioButtons with one control holding a RetroCheckBox for each of
 * them, and keeps at most one box selected. The constructor sorts the sources by TabIndex and
 * computes their shared bounding box. It then places each box relative to that box's origin. When
 * a box becomes selected, every other selected box is cleared through IsSelected, which raises no
 * further event. HasChecked and CheckedButtonName report the current choice. Clicking the selected
 * box again leaves none selected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Retro.Helper;

namespace Retro.CustomControl
{
    public partial class RetroRadioButton : UserControl
    {
        /// <summary>
        /// Passed to each RetroCheckBox, which calls it on every selection change.
        /// </summary>
        private RetroHelper.MainFormDrawing m_mainformDrawing;
        private bool m_bHasChecked;
        /// <summary>
        /// Name of the selected box, or empty when none is selected.
        /// </summary>
        private string m_CheckedRCBName = string.Empty;
        private bool m_bActive = true;

        public RetroRadioButton(RetroHelper.MainFormDrawing mainformDrawing, List<RadioButton> sourceRadioButtons,string name, bool isEnable)
        {
            InitializeComponent();
            m_mainformDrawing = mainformDrawing;
            Name = name;
            // Sorts the caller's list in place by TabIndex; the list must not be empty, because
            // First() throws on an empty sequence.
            sourceRadioButtons.Sort((r1, r2) => r1.TabIndex - r2.TabIndex);
            TabIndex = sourceRadioButtons.First().TabIndex;

            Point location = sourceRadioButtons.First().Location;
            // Finds the smallest X and Y among the buttons; entries at the first button's location
            // are skipped because the start value already holds that point.
            foreach (RadioButton rb in sourceRadioButtons)
            {
                if (!rb.Location.Equals(sourceRadioButtons.First().Location))
                {
                    if (rb.Location.X < location.X)
                        location.X = rb.Location.X;
                    if (rb.Location.Y < location.Y)
                        location.Y = rb.Location.Y;
                }
            }

            Location = location;

            // Finds the largest right and bottom edges, then subtracts the origin. For example,
            // buttons at (10,5) and (10,30), each 80x20, give location (10,5), edges (90,50) and
            // size (80,45).
            Size size = new Size(sourceRadioButtons.First().Size.Width + sourceRadioButtons.First().Location.X, sourceRadioButtons.First().Size.Height + sourceRadioButtons.First().Location.Y);
            foreach (RadioButton radioButton in sourceRadioButtons)
            {
                Size extent = new Size(radioButton.Size.Width + radioButton.Location.X, radioButton.Size.Height + radioButton.Location.Y);
                if (extent.Width > size.Width)
                    size.Width = extent.Width;
                if (extent.Height > size.Height)
                    size.Height = extent.Height;
            }

            size.Width -= location.X;
            size.Height -= location.Y;
            Size = size;

            foreach (RadioButton rb in sourceRadioButtons)
            {
                RetroCheckBox rtr = new RetroCheckBox(m_mainformDrawing, rb.Size, rb.Text, rb.Font, rb.Checked, rb.Enabled);
                rtr.Name = rb.Name;
                // Positions are made relative to the group, so the button at (10,5) in the example
                // lands at (0,0).
                rtr.Location = new Point(rb.Location.X - Location.X, rb.Location.Y - Location.Y);
                rtr.Enabled = rb.Enabled;
                // The handler is subscribed before the initial call below. If several sources
                // start checked, each later one clears the earlier ones, so the last checked in
                // TabIndex order stays selected.
                rtr.SelectedChanged += rcb_SelectedChanged;

                Controls.Add(rtr);
                // A box checked from the start is reported as a clicked one is.
                if (rtr.IsSelected)
                    rcb_SelectedChanged(rtr);
            }
            // Set last so that every box created above takes the group's active state.
            IsActive = isEnable;
        }

        /// <summary>
        /// Unlike the other controls, this one changes no colour of its own; only the boxes' state
        /// changes.
        /// </summary>
        private void StateChange()
        {
            if (m_bActive)
            {
                SetStyle(ControlStyles.Selectable, true);

                foreach (Control c in Controls)
                {
                    RetroCheckBox rtr = c as RetroCheckBox;
                    if (rtr != null)
                        rtr.IsActive = true;
                }
            }
            else
            {
                SetStyle(ControlStyles.Selectable, false);

                foreach (Control c in Controls)
                {
                    RetroCheckBox rtr = c as RetroCheckBox;
                    if (rtr != null)
                        rtr.IsActive = false;
                }
            }
        }

        /// <summary>
        /// Receives only user clicks and the constructor's initial calls, since IsSelected
        /// assignments raise no event.
        /// </summary>
        private void rcb_SelectedChanged(RetroCheckBox sender)
        {
            if (sender.IsSelected)
            {
                m_bHasChecked = true;
                m_CheckedRCBName = sender.Name;
                foreach (Control c in Controls)
                {
                    RetroCheckBox rtr = c as RetroCheckBox;
                    if (rtr != null)
                    {
                        // Clearing through IsSelected raises no SelectedChanged, so this loop
                        // never calls back into this handler.
                        if (!rtr.Equals(sender) && rtr.IsSelected)
                            rtr.IsSelected = false;
                    }
                }
            }
            else
            {
                // Reached only when the user unchecks the selected box, which leaves the group
                // with nothing checked.
                m_bHasChecked = false;
                m_CheckedRCBName = string.Empty;
            }
        }
    }
}
