/*
 * Sets up the system menu buttons and routes input and drawing to the SystemMenuManager and a
 * RetroTipsManager. Embedded images whose names contain "Console.System." are grouped into one
 * SystemMenuButtonsData per button and per image kind. A bitmap the size of the form, with the
 * buttons drawn into it by the SystemMenuManager, serves as a hit mask: a non-zero pixel means the
 * mouse is over a button. Hover, mouse and keyboard selection, and screen-change activation are
 * passed on to the SystemMenuManager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Retro.Helper;
using Retro.Data;

using Retro.Forms;

namespace Retro.Managing
{
	public class ConsoleManager
	{
		private RetroHelper.MainFormDrawing m_mainformDrawing;

		private SystemMenuManager m_systemMenuManager;
		private Dictionary<String, SystemMenuButtonsData> m_systemMenuButtonsDataDictionay;

		private RetroTipsManager m_tipsManager;

		private Bitmap m_imgSystemButtonMask;

		#region Properties

		public bool HasSelectedSystemButton
		{
			get { return m_systemMenuManager.SelectButtonName != string.Empty; }
		}

		public bool IsRandom
		{
			get { return m_systemMenuManager.IsRandom; }
		}

		public bool IsAuto
		{
			get { return m_systemMenuManager.IsAuto; }
		}

		public bool IsCursorInMainForm
        {
            set { m_tipsManager.IsCursorInMainForm = value; }
        }

		#endregion

		#region Enuam

		public enum ActivationTiming
		{
			FromStartUpToMain,
			SelectedSound,
			SelectedCategory,
			FromMainToSetting,
			FromSettingToMain,
			FromMainToExportGame,
			FromExportGameToMain,
			FromMainToCredit,
			FromCreditToMain
		}
		#endregion

		/// <summary>
		/// The menu manager is created inside InitializeImagesDataDictionary and must exist before
		/// CreateSystemButtonMask draws the mask.
		/// </summary>
		public ConsoleManager( Object objMainForm, Size formSize, RetroHelper.MainFormDrawing mainformDrawing )
		{
			InitializeImagesDataDictionary( objMainForm );

			m_tipsManager = new RetroTipsManager( mainformDrawing );

			m_mainformDrawing = mainformDrawing;

			CreateSystemButtonMask( formSize );
		}

		private void InitializeImagesDataDictionary( Object objMainForm )
		{
			m_systemMenuManager = new SystemMenuManager( objMainForm );

			var type = typeof( MainForm );
			m_systemMenuButtonsDataDictionay = new Dictionary<string, SystemMenuButtonsData>();

			foreach ( var imageName in type.Assembly.GetManifestResourceNames() )
			{
				if ( imageName.Contains( "Console.System." ) == true )
				{
					AddSystemMenuButtonDataDictionaryItem( imageName.Replace( "Retro.", "" ) );
				}
			}

			m_systemMenuManager.SetSystemMenuButtonImages( type, m_systemMenuButtonsDataDictionay );
		}

		/// <summary>
		/// The button key is the segment before "png", so a resource ending in ".Play.png" is
		/// stored under "Play". The image kind is the first of Normal, Hover, Select or Dark found
		/// in the name. A name containing none of them still creates the key but sets no image.
		/// </summary>
		private void AddSystemMenuButtonDataDictionaryItem( String name )
		{
			string key = name.Split( '.' )[name.Split( '.' ).ToList().IndexOf( "png" ) - 1];

			if ( m_systemMenuButtonsDataDictionay.ContainsKey( key ) == false )
			{
				m_systemMenuButtonsDataDictionay.Add( key, new SystemMenuButtonsData() );
			}

			if ( name.Contains( "Normal" ) == true )
			{
				m_systemMenuButtonsDataDictionay[key].SetImageData( RetroHelper.RetroImageKind.Normal, name );
			}
			else if ( name.Contains( "Hover" ) == true )
			{
				m_systemMenuButtonsDataDictionay[key].SetImageData( RetroHelper.RetroImageKind.Hover, name );
			}
			else if ( name.Contains( "Select" ) == true )
			{
				m_systemMenuButtonsDataDictionay[key].SetImageData( RetroHelper.RetroImageKind.Select, name );
			}
			else if ( name.Contains( "Dark" ) == true )
			{
				m_systemMenuButtonsDataDictionay[key].SetImageData( RetroHelper.RetroImageKind.Dark, name );
			}
		}

		#region Method

		/// <summary>
		/// Clearing to ARGB value 0 gives a fully transparent background, so only pixels the menu
		/// manager draws read as non-zero in CheckSystemButtonHover.
		/// </summary>
		private void CreateSystemButtonMask( Size size )
		{
			m_imgSystemButtonMask = new Bitmap( size.Width, size.Height );

			using ( var graphics = Graphics.FromImage( m_imgSystemButtonMask ) )
			{
				graphics.Clear( Color.FromArgb( 0 ) );
				m_systemMenuManager.DrawMask( graphics );
			}
		}

		public void DrawSystemMenuButtons( Graphics g )
		{
			m_systemMenuManager.DrawButtons( g );
		}

		public void DrawTips( Graphics g, Size formSize )
		{
			m_tipsManager.DrawTips( g, m_systemMenuManager.HoverButtonName, formSize );
		}

		public void CheckSystemButtonHover( Point mousePoint )
		{
			// Points on row or column 0, or past the mask's edges, return early without changing
			// the hover or tips state, and the bounds check also keeps GetPixel inside the bitmap.
			if ( mousePoint.X <= 0 || m_imgSystemButtonMask.Width <= mousePoint.X )
			{
				return;
			}

			if ( mousePoint.Y <= 0 || m_imgSystemButtonMask.Height <= mousePoint.Y )
			{
				return;
			}

			// Over a button, tips begin their no-input check and the menu manager resolves which
			// button is hovered. Elsewhere only the mouse point is passed to the tips and the
			// hover name is cleared.
			if ( m_imgSystemButtonMask.GetPixel( mousePoint.X, mousePoint.Y ).ToArgb() != 0 )
			{
				m_tipsManager.StartNoInputCheck( mousePoint );
				m_systemMenuManager.CheckHover( mousePoint );
			}
			else
			{
				m_tipsManager.SetMousePoint( mousePoint );

				m_systemMenuManager.HoverButtonName = string.Empty;
			}
		}

		public void CheckSystemButtonSelect( bool isMouseUp )
		{
			m_systemMenuManager.CheckSelect( isMouseUp );
		}

		public void SetRandom()
		{
			m_systemMenuManager.SetRandomFlag();
		}

		public void SetAuto()
		{
			m_systemMenuManager.SetAutoFlag();
		}

		/// <summary>
		/// On key-down the key code selects a button; on key-up the selection is released and the
		/// key code is not used.
		/// </summary>
		public void SyncSystemMenuButtonWithKeyboard( bool isKeyUp, Keys keyCode )
		{
			if ( isKeyUp == false )
			{
				m_systemMenuManager.SetSelectFromKeyboard( keyCode );
			}
			else
			{
				m_systemMenuManager.ReleaseSelectFromKeyboard();
			}
		}

		/// <summary>
		/// Each timing maps to exactly one SystemMenuManager call, and a value outside the enum
		/// does nothing.
		/// </summary>
		public void ButtonActivation( ActivationTiming timing )
		{
			switch ( timing )
			{
				case ActivationTiming.FromStartUpToMain:
					m_systemMenuManager.ActivationWhenFromStartUpToMain();
					break;

				case ActivationTiming.SelectedSound:
					m_systemMenuManager.ActivationWhenSelectedSound();
					break;

				case ActivationTiming.SelectedCategory:
					m_systemMenuManager.ActivationWhenSelectedCategory();
					break;

				case ActivationTiming.FromMainToSetting:
					m_systemMenuManager.ActivationWhenFromMainToSetting();
					break;

				case ActivationTiming.FromSettingToMain:
					m_systemMenuManager.ActicationWhenFromSettingToMain();
					break;

				case ActivationTiming.FromMainToExportGame:
					m_systemMenuManager.ActivationWhenFromMainToExportGame();
					break;

				case ActivationTiming.FromExportGameToMain:
					m_systemMenuManager.ActivationWhenFromExportGameToMain();
					break;

				case ActivationTiming.FromMainToCredit:
					m_systemMenuManager.ActivationWhenFromMainToCredit();
					break;

				case ActivationTiming.FromCreditToMain:
					m_systemMenuManager.ActivationWhenFromCreditToMain();
					break;
			}
		}

		#endregion
    }
}
