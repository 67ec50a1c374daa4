/*
 * Runs a settings panel that holds one default-exporter choice and four executable paths. The
 * constructor keeps the drawing delegate. Load resets the fonts and puts a RetroSelector, listing
 * four exporters, in place of the designer ListBox at its size and location. It then hands the
 * text boxes and buttons to RetroHelper replacement calls. SelectIndex reads from the selector
 * once one exists and otherwise from the stored field. The browse buttons fill the path properties
 * from a file dialog, and mouse events and clicks call the drawing delegate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Retro.Helper;
using Retro.GUI;

namespace Retro.CustomControl.Settings
{
  public partial class Setting2 : UserControl
  {
    /// <summary>
    /// Delegate passed in by the owner. Every click, browse and mouse-move handler here calls it.
    /// </summary>
    private RetroHelper.MainFormDrawing m_mainformDrawing;
    private int m_selectIndex;

    public string ADX2Path
    {
      get { return m_txtADX2Path.Text; }
      // Writes the value to the designer TextBox, which the getter reads. It also passes the
      // value, with the box's Name, to RetroHelper.SetRetroTextBoxText over Controls.
      set 
      { 
        m_txtADX2Path.Text = value;
        RetroHelper.SetRetroTextBoxText(Controls, m_txtADX2Path.Name, m_txtADX2Path.Text);
      }
    }

    public string FMODPath
    {
      get { return m_txtFMODPath.Text; }
      set 
      { 
        m_txtFMODPath.Text = value; 
        RetroHelper.SetRetroTextBoxText(Controls, m_txtFMODPath.Name, m_txtFMODPath.Text);
      }
    }

    public string WwisePath
    {
      get { return m_txtWisePath.Text; }
      set 
      { 
        m_txtWisePath.Text = value;
        RetroHelper.SetRetroTextBoxText(Controls, m_txtWisePath.Name, m_txtWisePath.Text);
      }
    }

    public string GameMakerPath 
    {
      get { return  m_txtGameMaker.Text; }
      set 
      { 
        m_txtGameMaker.Text = value;
        RetroHelper.SetRetroTextBoxText(Controls, m_txtGameMaker.Name, m_txtGameMaker.Text);
      }
    }

    /// <summary>
    /// Index into the four exporter names built in Load: 0 ADX2, 1 FMOD Studio, 2 Wwise, 3
    /// GameMaker.
    /// </summary>
    public int SelectIndex
    {
      get 
      {
        // Until Load has swapped the RetroSelector in, the stored index is returned as it is.
        m_selectIndex = GetSelectIndexFromRetroListBox();
        return m_selectIndex;
      }
      // The value is stored first. If no RetroSelector exists yet, storing it is all that happens
      // until Load reads m_selectIndex.
      set 
      {
        m_selectIndex = value;
        SetSelectIndex(m_selectIndex);
      }
    }

    public Setting2(RetroHelper.MainFormDrawing mainformDrawing)
    {
      InitializeComponent();
      m_mainformDrawing = mainformDrawing;
    }

    /// <summary>
    /// Falls back to the stored index. If several RetroSelectors were present, the last one in
    /// Controls would decide the result.
    /// </summary>
    private int GetSelectIndexFromRetroListBox()
    {
      int selectIndex = m_selectIndex;
      foreach (var control in Controls)
      {
        RetroSelector retroListbox = control as RetroSelector;
        if (retroListbox != null)
        {
          selectIndex = retroListbox.SelectedIndex;
        }
      }
      return selectIndex;
    }

    /// <summary>
    /// Pushes the stored index to every RetroSelector in Controls. With none present, the call does
    /// nothing.
    /// </summary>
    private void SetSelectIndex(int selectIndex)
    {
      foreach (var control in Controls)
      {
        RetroSelector retroListbox = control as RetroSelector;
        if (retroListbox != null)
          retroListbox.SelectedIndex = m_selectIndex;
      }
    }

    /// <summary>
    /// Fonts come from RetroHelper sizes and replace the designer fonts. Labels use GetFont, while
    /// text boxes and buttons use GetSystemDefaultFont.
    /// </summary>
    private void Setting2_Load(object sender, EventArgs e)
    {
      m_lblDefaultExporter.Font = RetroHelper.GetFont(RetroNumbers.s_Setting2_DefaultExporterLabelFontSize);
      m_lblExecutablePath.Font = RetroHelper.GetFont(12);
      m_lblADX2Path.Font = RetroHelper.GetFont(RetroNumbers.s_Setting2_PathLabelFontSize);
      m_lblFMODPath.Font = RetroHelper.GetFont(RetroNumbers.s_Setting2_PathLabelFontSize);
      m_lblWwisePath.Font = RetroHelper.GetFont(RetroNumbers.s_Setting2_PathLabelFontSize);
      m_lblGameMakerPath.Font = RetroHelper.GetFont(RetroNumbers.s_Setting2_PathLabelFontSize);
      m_txtADX2Path.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting2_PathTextFontSize);
      m_txtFMODPath.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting2_PathTextFontSize);
      m_txtWisePath.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting2_PathTextFontSize);
      m_txtGameMaker.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting2_PathTextFontSize);
      m_btnADXPAth.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting2_PathButtonFontSize);
      m_btnFMODPath.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting2_PathButtonFontSize);
      m_btnWwisePath.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting2_PathButtonFontSize);
      m_btnGameMakerPath.Font = RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting2_PathButtonFontSize);

      // Picks the ListBox from Controls, which is the last ListBox if there were several. Its Size
      // and Location give the replacement selector its place.
      Control listboxControl = null;
      foreach (Control control in Controls)
      {
        if (control is ListBox)
        {
          listboxControl = control;
        }
      }

      var retroSelector = new RetroSelector(listboxControl.Size,
                                            RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting2_DefaultExporterRertoSelectorTextFontSize),
                                            RetroHelper.GetSystemDefaultFont(RetroNumbers.s_Setting2_DefaultExporterRertoSelectorButtonFontSize),
                                            m_mainformDrawing,
                                            true,
                                            new string[] { "CRI Middleware - ADX2",
                                                           "Firelight Technologies - FMOD Studio",
                                                           "Audiokinetic - Wwise",
                                                           "YoYo Games - GameMaker"
                                                         }
                                           );

      // Location and index are set before the ListBox is removed. This lets the selector take its
      // exact slot and show an index set earlier through SelectIndex.
      retroSelector.Location = listboxControl.Location;
      retroSelector.SelectedIndex = m_selectIndex;
      Controls.Remove(listboxControl);
      Controls.Add(retroSelector);
      // Runs after the selector swap. It passes the whole Controls collection, including the new
      // selector, to the helper.
      RetroHelper.ReplaceRetroTextBox(Controls, m_mainformDrawing);
      // Makes the browse buttons square and 5 pixels taller than the ADX2 box. For a 15-pixel box,
      // each button becomes 20 by 20, the designer size.
      int size = m_txtADX2Path.Height + 5;
      m_btnADXPAth.Size = new System.Drawing.Size(size, size);
      m_btnFMODPath.Size = new System.Drawing.Size(size, size);
      m_btnWwisePath.Size = new System.Drawing.Size(size, size);
      m_btnGameMakerPath.Size = new System.Drawing.Size(size, size);
      // Maps each button's Name to its click handler. ReplaceRetroButton receives them by name, so
      // renaming a button needs the key here to follow it.
      var buttonCollectorDictionary = new Dictionary<string, EventHandler> 
                      { { m_btnADXPAth.Name, m_btnADXPAth_Click },
                        { m_btnFMODPath.Name, m_btnFMODPath_Click },
                        { m_btnWwisePath.Name, m_btnWwisePath_Click },
                        { m_btnGameMakerPath.Name, m_btnGameMakerPath_Click }
                      };
      RetroHelper.ReplaceRetroButton(Controls, m_mainformDrawing, buttonCollectorDictionary);
    }

    private void TextBox_MouseMove(object sender, MouseEventArgs e)
    {
      m_mainformDrawing.Invoke();
    }

    private void TextBox_Click(object sender, EventArgs e)
    {
      m_mainformDrawing.Invoke();
    }

    /// <summary>
    /// The path is assigned only when ShowOpenFileDialog returns true. A cancelled dialog leaves
    /// ADX2Path as it was, but the drawing delegate is called either way.
    /// </summary>
    private void m_btnADXPAth_Click(object sender, EventArgs e)
    {
      string path = string.Empty;
      // Starts in Program Files with the EXE filter and an empty initial name. The FMOD, Wwise and
      // GameMaker handlers below do the same with their own titles.
      if (RetroHelper.ShowOpenFileDialog(RetroStrings.OpenFileDialogTitle_ADX2,
                                        RetroStrings.OpenFileDialogFilter_EXE,
                                        string.Empty,
                                        Environment.SpecialFolder.ProgramFiles,
                                        out path)
          )
      {
        // Goes through the property setter, so the RetroHelper text update runs as well.
        ADX2Path = path;
      }
      m_mainformDrawing.Invoke();
    }

    private void m_btnFMODPath_Click(object sender, EventArgs e)
    {
      string path = string.Empty;
      if (RetroHelper.ShowOpenFileDialog(RetroStrings.OpenFileDialogTitle_FMOD,
                                        RetroStrings.OpenFileDialogFilter_EXE,
                                        string.Empty,
                                        Environment.SpecialFolder.ProgramFiles,
                                        out path)
          )
      {
        FMODPath = path;
      }
      m_mainformDrawing.Invoke();
    }

    private void m_btnWwisePath_Click(object sender, EventArgs e)
    {
      string path = string.Empty;
      if (RetroHelper.ShowOpenFileDialog(RetroStrings.OpenFileDialogTitle_Wwise,
                                        RetroStrings.OpenFileDialogFilter_EXE,
                                        string.Empty,
                                        Environment.SpecialFolder.ProgramFiles,
                                        out path)
          )
      {
        WwisePath = path;
      }
      m_mainformDrawing.Invoke();
    }

    private void m_btnGameMakerPath_Click(object sender, EventArgs e)
    {
      string path = string.Empty;
      if (RetroHelper.ShowOpenFileDialog(RetroStrings.OpenFileDialogTitle_GameMaker,
                                        RetroStrings.OpenFileDialogFilter_EXE,
                                        string.Empty,
                                        Environment.SpecialFolder.ProgramFiles,
                                        out path)
          )
      {
        GameMakerPath = path;
      }
      m_mainformDrawing.Invoke();
    }

    /// <summary>
    /// Mouse movement over the panel itself asks for focus on the ADX2 label before calling the
    /// drawing delegate.
    /// </summary>
    private void Setting2_MouseMove(object sender, MouseEventArgs e)
    {
      m_lblADX2Path.Focus();
      m_mainformDrawing.Invoke();
    }

  }
} 
