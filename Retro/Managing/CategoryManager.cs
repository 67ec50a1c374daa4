/*
 * Loads sound categories from add-on assemblies in an "AddOns" folder beside the running assembly
 * and manages how they are drawn and selected. Categories are kept in a dictionary sorted by each
 * one's Order; several parallel structures use that same position: the current image per category,
 * its size, and, with the scroll offset added, the on-screen slot. Mouse and key handlers switch a
 * category's image between Normal, Hover and Select and record the change in a SelectionState.
 * Choosing a category passes its sound images to a SoundManager, which handles the sound list, and
 * raises SelectedCategoryEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Retro.Helper;
using Retro.Data;
using Retro.Data.CustomAttribute;
using Retro.GUI;
using Retro.Forms;

namespace Retro.Managing
{
	public class CategoryManager
	{
		private bool m_bFailedLoadingAddOns;

		private Dictionary<string, RetroCategory> m_categoryDictionary;

		private Point[] m_drawLoicationArray;
		private Size[] m_imageSizeArray;

		private Dictionary<string, Image> m_currentDrawCategoryImages;

		private SelectionState m_selectionState;

		private SoundManager m_soundManager;

		private Image m_categoryTitleImage;

		private int m_currentScrollPosition;

		#region Properities

		public bool IsFailedLoadingAddOns
		{
			get{ return m_bFailedLoadingAddOns; }
		}

		public String SelectedCategoryName
		{
			get{ return m_selectionState.Select.Current; }
		}

		public String SelectedSoundName
		{
			get{ return m_soundManager.CurrentSelectName; }
		}

		public int NumberOfCategory
		{
			get { return m_categoryDictionary.Count; }
		}

		public Dictionary<String, int> NumberOfSounds
		{
			get 
			{ 
				var r = new Dictionary<string,int>();

				foreach ( var item in m_categoryDictionary )
				{
					r.Add( item.Key, item.Value.NumberOfSound );
				}

				return r;
			}
        }

        public String[] CategoryNames
        {
            get { return m_categoryDictionary.Keys.ToArray(); }
        }

        public String[] SoundNames
        {
            get { return m_categoryDictionary[m_selectionState.Select.Current].SoundNames; }
        }
        #endregion

        #region Event

        public event SelectedEventHandler SelectedCategoryEvent;

		public event SelectedEventHandler SelectedSoundEvent;

		#endregion

		public CategoryManager()
		{
			// The AddOns path is the executing assembly's location with its last path segment, the
			// file name, replaced by "AddOns".
			var strEffectPackDirectoryPath
				= Assembly.GetExecutingAssembly().Location.Replace
							(
								Assembly.GetExecutingAssembly().Location.Split(Path.DirectorySeparatorChar).Last()
								, "AddOns"
							);

			m_categoryDictionary = new Dictionary<string, RetroCategory>();

			if ( Directory.Exists( strEffectPackDirectoryPath ) == true )
			{
				// An exception thrown while loading, such as a file in the folder that is not an
				// assembly, is shown in a message box and construction goes on with the categories
				// added so far.
				try
				{
					m_bFailedLoadingAddOns = false;
					GetCategoryData( strEffectPackDirectoryPath );
				}
				catch ( Exception e )
				{
					MessageBox.Show( e.ToString() );
					m_bFailedLoadingAddOns = false;
				}
			}
			else
			{
				MessageBox.Show( RetroStrings.AddOnsFolderNotExistsText, RetroStrings.AddOnsFolderNotExistsCaption );

				m_bFailedLoadingAddOns = false;
			}

			// These steps run even when no category loaded. The image dictionary must exist before
			// the normal images are filled in. The sound manager and selection state must exist
			// before SetInitialCategory, which uses both.
			SetCategoryImageDrawLocations( GetCategoryImageDrawLocation() );

			m_currentDrawCategoryImages = new Dictionary<string,Image>(5);

			SetCurrentDrawCategoryNormalImages();

			m_soundManager = new SoundManager();

			m_selectionState = new SelectionState();

			SetInitialCategory();
		}

		/// <summary>
		/// Loads every file in the folder as an assembly, then rebuilds the dictionary in ascending
		/// Order. Later code indexes the dictionary by position through ToArray, Keys.ToList and
		/// First, so insertion order is the display order.
		/// </summary>
		private void GetCategoryData( String directoryPath )
		{
			foreach ( var path in Directory.GetFiles( directoryPath ) )
			{
				AddCategoryDictionaryItem( Assembly.LoadFile( path ).GetModules() );
			}

			var list = m_categoryDictionary.ToList();

			list.Sort
			(
				delegate( KeyValuePair<string, RetroCategory> i1, KeyValuePair<string, RetroCategory> i2 )
				{
					return ( i1.Value.Order - i2.Value.Order );
				}
			);

			m_categoryDictionary.Clear();

			foreach ( var item in list )
			{
				m_categoryDictionary.Add( item.Key, item.Value );
			}
		}

		/// <summary>
		/// Only modules marked with RetroDllAttribute are scanned. Each type carrying
		/// RetroCategoryAttribute that passes CheckVersion is added under its CategoryName, and a
		/// duplicate name makes Dictionary.Add throw.
		/// </summary>
		private void AddCategoryDictionaryItem( Module[] modules)
		{
            foreach ( var module in modules )
            {
                if ( Attribute.GetCustomAttribute( module, typeof( RetroDllAttribute ) ) is RetroDllAttribute )
                {
                    foreach( var type in module.GetTypes() )
                    {
                        var attribute = Attribute.GetCustomAttribute( type, typeof( RetroCategoryAttribute ) ) as RetroCategoryAttribute;

                        if ( attribute != null && CheckVersion( attribute.CategoryName, attribute.Version ) == true )
                        {
                            m_categoryDictionary.Add( attribute.CategoryName, GetRetroCategoryInstance( type, attribute.Order ));
                        }
                    }
                }
            }
		}

		/// <summary>
		/// Each embedded resource whose name contains "DrawPoint.Category." defines one category
		/// slot. The slot number is the dot-separated segment just before "png", so
		/// "….Category.3.png" gives slot 3. The slot's draw position is the bitmap's size turned
		/// into a point and moved by -1 on both axes.
		/// </summary>
		private Dictionary<int, Point> GetCategoryImageDrawLocation()
		{
			var type = typeof( MainForm );
			var r = new Dictionary<int, Point>();

			foreach ( String imageName in type.Assembly.GetManifestResourceNames() )
			{
				if ( imageName.Contains( "DrawPoint.Category." ) == true )
				{
					int slotNumber = int.Parse( imageName.Split( '.' )[imageName.Split( '.' ).ToList().IndexOf( "png" ) - 1] );

					// Drops the first dot-separated segment, because the Bitmap(Type, string)
					// constructor looks the resource up relative to the type's namespace.
					var resourceName = imageName.Split( '.' ).First() + ".";
					resourceName = imageName.Replace( resourceName, "" );

					Point p;
					using ( Bitmap bitmap = new Bitmap( type, resourceName ) ) p = RetroHelper.SizeToPoint( bitmap.Size );
					p.X += -1;
					p.Y += -1;

					r.Add( slotNumber, p );
				}
			}

			return r;
		}

		/// <summary>
		/// Creates the category through its parameterless constructor and gives it the Order value
		/// taken from its attribute.
		/// </summary>
		private RetroCategory GetRetroCategoryInstance( Type type, int order )
		{
            var category = Activator.CreateInstance(type) as RetroCategory;
            if ( category != null )
            {
                category.SetOrder( order );

                return category;
            }

            return null;
		}

		/// <summary>
		/// Sorts the slots by number so that array index 0 is the lowest slot. Gaps close up, so
		/// slots 1 and 3 become indices 0 and 1.
		/// </summary>
		private void SetCategoryImageDrawLocations( Dictionary<int,Point> dic )
		{
			m_drawLoicationArray = new Point[dic.Count];

			var points = dic.ToList();

			points.Sort( delegate ( KeyValuePair<int, Point> i1, KeyValuePair<int, Point> i2 ){ return ( i1.Key - i2.Key ); } );

			for ( int i = 0; i < m_drawLoicationArray.Length; ++i )
			{
				m_drawLoicationArray[i] = points[i].Value;
			}
		}

		/// <summary>
		/// Gives every category its Normal image and records each image's size at that category's
		/// position in dictionary order.
		/// </summary>
		private void SetCurrentDrawCategoryNormalImages()
		{
			foreach ( var item in m_categoryDictionary )
			{
				m_currentDrawCategoryImages.Add( item.Key, item.Value.GetCategoryImage( RetroHelper.RetroImageKind.Normal ) );
			}

			m_imageSizeArray = new Size[m_currentDrawCategoryImages.Count];

			for ( int i = 0; i < m_currentDrawCategoryImages.Count; ++i )
			{
				m_imageSizeArray[i] = m_currentDrawCategoryImages.ToArray()[i].Value.Size;
			}
		}

		/// <summary>
		/// Selects the first category by Order and gives it its Select image, sound images and
		/// title image. With no categories it returns and nothing is selected.
		/// </summary>
		private void SetInitialCategory()
		{
			if ( m_categoryDictionary.Count == 0 )
			{
				return;
			}

			m_selectionState.SetSelectData( m_categoryDictionary.First().Key, false );
			m_selectionState.SetHoverData( string.Empty, false );

			m_currentDrawCategoryImages[m_selectionState.Select.Current] = m_categoryDictionary[m_selectionState.Select.Current].GetCategoryImage( RetroHelper.RetroImageKind.Select );
			m_imageSizeArray[m_categoryDictionary.Keys.ToList().IndexOf( m_selectionState.Select.Current )] = m_currentDrawCategoryImages[m_selectionState.Select.Current].Size;

			m_soundManager.SetCurrentDrawNormalImges( m_categoryDictionary[m_selectionState.Select.Current].GetSoundNormalImages() );

			m_categoryTitleImage = m_categoryDictionary[m_selectionState.Select.Current].GetCategoryTitleImage();

			m_selectionState.SetSelectData( m_selectionState.Select.Current, true );
		}

		/// <summary>
		/// Rejects an add-on whose attribute version is newer than the running assembly's version.
		/// For example, an application at 1.2 rejects an add-on requiring 1.3, while equal versions
		/// pass. The rejection is shown in a modal in-screen dialog, and the method returns false
		/// so the category is not added.
		/// </summary>
		private bool CheckVersion( String categoryName, Version version )
		{
			if ( Assembly.GetExecutingAssembly().GetName().Version < version )
			{
				var dllName = "DLC_" + categoryName + ".dll";

				var msg = dllName;

				msg += RetroStrings.DLC_Version_DiffMessage_1;
				msg += RetroStrings.DLC_Version_DiffMessage_2;

				msg += RetroStrings.DLC_Version_DiffMessage_3 + Assembly.GetExecutingAssembly().GetName().Version;

				msg += "\n" + dllName + " version: " + version;

				var dialog = new InScreenDialogBox( InScreenDialogBox.MessageType.Confirm, msg, "Error"
													, RetroNumbers.s_CatMa_DLLVersionDiff_DialogSize
												  );

				dialog.Location = RetroHelper.GetInScreenMessageBoxLocation( Program.FormLocation, MainForm.S_ScreenLocation, dialog.Size );
				dialog.ShowDialog();
				dialog.Dispose();

				return false;
			}

			return true;
		}

		#region Method

		/// <summary>
		/// The sound manager's background takes priority, and the category title image is drawn
		/// only when it has none.
		/// </summary>
		public void DrawBackgroundImage( Graphics graphics )
		{
			if ( m_soundManager.HasBackground == true )
			{
				graphics.DrawImage( m_soundManager.Background, new Rectangle( Point.Empty, m_soundManager.BackgroundSize ) );
			}
			else
			{
				if ( m_categoryTitleImage != null )
				{
					graphics.DrawImage( m_categoryTitleImage, new Rectangle( Point.Empty, m_categoryTitleImage.Size ) );
				}
			}
		}


		/// <summary>
		/// Slot i shows the category at position i plus the scroll position. With scroll 2, slot 0
		/// shows the third category, sized from that category's entry in m_imageSizeArray.
		/// </summary>
		public void DrawImages( Graphics graphics )
		{
			for ( int i = 0; i < m_drawLoicationArray.Length && i <  m_currentDrawCategoryImages.Count; ++i )
			{
				graphics.DrawImage( m_currentDrawCategoryImages.ToArray()[i + m_currentScrollPosition].Value
									, new Rectangle( m_drawLoicationArray[i], m_imageSizeArray[i + m_currentScrollPosition] )
				);
			}

			m_soundManager.DrawImages( graphics );
		}

		/// <summary>
		/// Recomputes the hovered category from the mouse position and keeps the images in step. A
		/// hovered category that is not the selected one gets its Hover image. The previously
		/// hovered category goes back to Normal unless it is now selected. The SelectionState is
		/// then set with true as the second argument.
		/// </summary>
		public void CheckCategoryHover( Point mouse )
		{
			if ( m_categoryDictionary.Count == 0 )
			{
				return;
			}

			m_selectionState.SetHoverData( string.Empty, false );

			// The hit test covers only visible slots and maps slot i to category i plus the scroll
			// position, matching DrawImages.
			for ( int i = 0; i < m_drawLoicationArray.Length && i < m_categoryDictionary.Count; ++i )
			{
				var rect = new Rectangle( m_drawLoicationArray[i], m_imageSizeArray[i + m_currentScrollPosition] );

				if ( rect.Contains( mouse ) == true )
				{
					m_selectionState.SetHoverData( m_categoryDictionary.ToArray()[i + m_currentScrollPosition].Key, false );

					// Hovering the selected category changes nothing, so its Select image stays.
					if ( m_selectionState.IsSame( SelectionState.Condition.HoverSelectCurrent ) == true )
					{
						m_selectionState.SetHoverData( string.Empty, false );

						break;
					}

					if ( m_currentDrawCategoryImages.ContainsKey( m_selectionState.Hover.Current ) == true )
					{
						m_currentDrawCategoryImages[m_selectionState.Hover.Current] = m_categoryDictionary[m_selectionState.Hover.Current].GetCategoryImage( RetroHelper.RetroImageKind.Hover );
						m_imageSizeArray[i + m_currentScrollPosition] = m_currentDrawCategoryImages[m_selectionState.Hover.Current].Size;
					}

					if ( m_selectionState.IsSame( SelectionState.Condition.HoverCurrentBefore) == false )
					{
						if ( m_selectionState.Hover.Before != string.Empty )
						{
							if ( m_selectionState.IsSame( SelectionState.Condition.HoverBeforeSelectCurrent) == false )
							{
								m_currentDrawCategoryImages[m_selectionState.Hover.Before] = m_categoryDictionary[m_selectionState.Hover.Before].GetCategoryImage( RetroHelper.RetroImageKind.Normal );
								m_imageSizeArray[m_currentDrawCategoryImages.Keys.ToList().IndexOf( m_selectionState.Hover.Before )] = m_currentDrawCategoryImages[m_selectionState.Hover.Before].Size;
							}
						}
					}

					m_selectionState.SetHoverData( m_selectionState.Hover.Current, true );

					break;
				}
			}

			// The mouse is over no slot, so a category hovered on an earlier call goes back to
			// Normal unless it is the selected one, and the hover is cleared.
			if ( m_selectionState.Hover.Current == string.Empty )
			{
				if ( m_selectionState.Hover.Before != string.Empty )
				{
					if ( m_selectionState.IsSame( SelectionState.Condition.HoverBeforeSelectCurrent) == false )
					{
						m_currentDrawCategoryImages[m_selectionState.Hover.Before] = m_categoryDictionary[m_selectionState.Hover.Before].GetCategoryImage( RetroHelper.RetroImageKind.Normal );
						m_imageSizeArray[m_currentDrawCategoryImages.Keys.ToList().IndexOf( m_selectionState.Hover.Before )] = m_currentDrawCategoryImages[m_selectionState.Hover.Before].Size;
					
						m_selectionState.SetHoverData( string.Empty, true );
					}
				}
			}
		}

		/// <summary>
		/// Turns the current hover, if it is not already the selected category, into the selection.
		/// The new category gets its Select image, the previous one goes back to Normal, and the
		/// sound list and title image are reloaded. SelectedCategoryEvent is raised last, once all
		/// of this state is updated.
		/// </summary>
		public void CheckCategorySelect()
		{
			if ( m_selectionState.Hover.Current != String.Empty )
			{
				if ( m_selectionState.IsSame( SelectionState.Condition.HoverSelectCurrent) == false )
				{
					m_selectionState.SetSelectData( m_selectionState.Hover.Current, false );
					m_selectionState.SetHoverData( string.Empty, false );

					m_currentDrawCategoryImages[m_selectionState.Select.Current] = m_categoryDictionary[m_selectionState.Select.Current].GetCategoryImage( RetroHelper.RetroImageKind.Select );
					m_imageSizeArray[m_currentDrawCategoryImages.Keys.ToList().IndexOf( m_selectionState.Select.Current )] = m_currentDrawCategoryImages[m_selectionState.Select.Current].Size;

					if ( m_selectionState.Select.Before != string.Empty )
					{
						if ( m_selectionState.IsSame( SelectionState.Condition.SelectCurrentBefore) == false )
						{
							m_currentDrawCategoryImages[m_selectionState.Select.Before] = m_categoryDictionary[m_selectionState.Select.Before].GetCategoryImage( RetroHelper.RetroImageKind.Normal );
							m_imageSizeArray[m_currentDrawCategoryImages.Keys.ToList().IndexOf( m_selectionState.Select.Before )] = m_currentDrawCategoryImages[m_selectionState.Select.Before].Size;
						}
					}

					m_soundManager.SetCurrentDrawNormalImges( m_categoryDictionary[m_selectionState.Select.Current].GetSoundNormalImages() );

					m_categoryTitleImage = m_categoryDictionary[m_selectionState.Select.Current].GetCategoryTitleImage();

					m_selectionState.SetSelectData( m_selectionState.Select.Current, true );

					if ( SelectedCategoryEvent != null )
					{
						SelectedCategoryEvent(m_selectionState.Select.Current);
					}
				}
			}
		}

		/// <summary>
		/// Both sound handlers do nothing while the selected name is empty, and otherwise pass the
		/// selected category to the sound manager.
		/// </summary>
		public void CheckSoundHover( Point mouse )
		{
            if ( m_selectionState.Select.Current != String.Empty )
            {
			    m_soundManager.CheckHover( mouse, m_categoryDictionary[m_selectionState.Select.Current] );
            }
		}

        public void CheckSoundSelect()
        {
            if ( m_selectionState.Select.Current != String.Empty )
            {
                if ( m_soundManager.CheckSelect( m_categoryDictionary[m_selectionState.Select.Current] ) == true )
                {
                    if ( SelectedSoundEvent != null )
                    {
                        SelectedSoundEvent( m_soundManager.CurrentSelectName );
                    }
                }
            }
        }

        /// <summary>
        /// Both lookups use the selected category and the sound manager's current sound name, so a
        /// category must be selected first.
        /// </summary>
        public RetroHelper.SoundAnimationData GetAnimationData()
        {
            return m_categoryDictionary[m_selectionState.Select.Current].GetSoundAnimationData( m_soundManager.CurrentSelectName );
        }

        public RetroHelper.SoundPatchData GetSoundPatchData()
        {
            return m_categoryDictionary[m_selectionState.Select.Current].GetSoundPatchData( m_soundManager.CurrentSelectName );
        }

		/// <summary>
		/// Selects a category and sound by name without raising SelectedCategoryEvent. An unknown
		/// categoryName or soundName throws before the selection changes.
		/// </summary>
		public void SetCategorySoundFromLoadPatch( String categoryName, String soundName )
		{
			if ( m_categoryDictionary[categoryName].SoundNames.Contains( soundName ) == false )
			{
				throw new KeyNotFoundException( soundName );
			}

			m_selectionState.SetSelectData( categoryName, false );
			m_selectionState.SetHoverData( string.Empty, false );

			m_currentDrawCategoryImages[m_selectionState.Select.Current] = m_categoryDictionary[m_selectionState.Select.Current].GetCategoryImage( RetroHelper.RetroImageKind.Select );
			m_imageSizeArray[m_currentDrawCategoryImages.Keys.ToList().IndexOf( m_selectionState.Select.Current )] = m_currentDrawCategoryImages[m_selectionState.Select.Current].Size;

			if ( m_selectionState.Select.Before != string.Empty )
			{
				if ( m_selectionState.IsSame( SelectionState.Condition.SelectCurrentBefore) == false )
				{
					m_currentDrawCategoryImages[m_selectionState.Select.Before] = m_categoryDictionary[m_selectionState.Select.Before].GetCategoryImage( RetroHelper.RetroImageKind.Normal );
					m_imageSizeArray[m_currentDrawCategoryImages.Keys.ToList().IndexOf( m_selectionState.Select.Before )] = m_currentDrawCategoryImages[m_selectionState.Select.Before].Size;
				}
			}

			m_soundManager.SetCurrentDrawNormalImges( m_categoryDictionary[m_selectionState.Select.Current].GetSoundNormalImages() );

			m_categoryTitleImage = m_categoryDictionary[m_selectionState.Select.Current].GetCategoryTitleImage();

			m_selectionState.SetSelectData( m_selectionState.Select.Current, true );

			// The sound is set only after the new category's sound images are loaded into the
			// sound manager.
			m_soundManager.SetSelected( m_categoryDictionary[m_selectionState.Select.Current], soundName );
		}

		/// <summary>
		/// The two scroll setters are separate: this one sets the sound list offset inside the
		/// sound manager, and the next sets the category offset used by DrawImages and
		/// CheckCategoryHover.
		/// </summary>
		public void SetCurrentScrollPositionToSoundManager( uint currentScrollPos )
		{
			m_soundManager.SetCurrentScrollPosition( (int)currentScrollPos );
		}

		public void SetCurrentScrollPosition( uint currentScrollPos )
		{
			m_currentScrollPosition = (int)currentScrollPos;
		}

		/// <summary>
		/// Moves the selection one step in Order without wrapping. With 3 categories and the last
		/// one selected, stepping forward gives index 3, equal to Count, and nothing happens. If
		/// the selected name is not a key, IndexOf returns -1, so forward selects the first
		/// category and backward returns.
		/// </summary>
		public void MovingSelectedCategoryFromKey( bool isPositive )
		{
			var selectIndex = m_categoryDictionary.Keys.ToList().IndexOf( m_selectionState.Select.Current );

			if ( isPositive == true )
			{
				++selectIndex;
			}
			else
			{
				--selectIndex;
			}

			if ( selectIndex < 0 )
			{
				return;
			}
			else
			{
				if ( selectIndex == m_categoryDictionary.Count )
				{
					return;
				}
			}

			m_selectionState.SetSelectData( m_categoryDictionary.Keys.ToArray()[selectIndex], false );
			m_selectionState.SetHoverData( string.Empty, false );

			m_currentDrawCategoryImages[m_selectionState.Select.Current] = m_categoryDictionary[m_selectionState.Select.Current].GetCategoryImage( RetroHelper.RetroImageKind.Select );
			m_imageSizeArray[m_currentDrawCategoryImages.Keys.ToList().IndexOf( m_selectionState.Select.Current )] = m_currentDrawCategoryImages[m_selectionState.Select.Current].Size;

			if ( m_selectionState.Select.Before != string.Empty )
			{
				if ( m_selectionState.IsSame( SelectionState.Condition.SelectCurrentBefore) == false )
				{
					m_currentDrawCategoryImages[m_selectionState.Select.Before] = m_categoryDictionary[m_selectionState.Select.Before].GetCategoryImage( RetroHelper.RetroImageKind.Normal );
					m_imageSizeArray[m_currentDrawCategoryImages.Keys.ToList().IndexOf( m_selectionState.Select.Before )] = m_currentDrawCategoryImages[m_selectionState.Select.Before].Size;
				}
			}

			m_soundManager.SetCurrentDrawNormalImges( m_categoryDictionary[m_selectionState.Select.Current].GetSoundNormalImages() );

			m_categoryTitleImage = m_categoryDictionary[m_selectionState.Select.Current].GetCategoryTitleImage();

			m_selectionState.SetSelectData( m_selectionState.Select.Current, true );

			if ( SelectedCategoryEvent != null )
			{
				SelectedCategoryEvent( m_selectionState.Select.Current );
			}
		}

		/// <summary>
		/// SelectedSoundEvent is raised only when the sound manager reports that the selection
		/// moved.
		/// </summary>
		public void MovingSelectedSoundFromKey( bool isPositive )
		{
			if ( m_soundManager.MovingSelectedSoundFromKey( isPositive, m_categoryDictionary[m_selectionState.Select.Current] )
				 && SelectedSoundEvent != null
			   )
			{
				SelectedSoundEvent( m_soundManager.CurrentSelectName );
			}
		}

		/// <summary>
		/// Returns the slider skin image of the selected category.
		/// </summary>
		public Image GetSelectedCategorySliderSkin()
		{
			return m_categoryDictionary[m_selectionState.Select.Current].GetCategorySliderSkinImage();
		}

		#endregion
	}
}
