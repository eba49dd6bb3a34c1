/*
 * Loads an iTunes library XML file into an NSDictionary, skipping the large Tracks entry, and
 * lists the names of playlists the user made. The default constructor looks for the file under the
 * My Music folder. If the file is missing, dictData stays null and GetUserPlaylists returns an
 * empty list.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Galnenex
{
	public class iTunesXML
	{
		public iTunesXML()
		{
			string musicFolder	= Environment.GetFolderPath( Environment.SpecialFolder.MyMusic );
			if ( musicFolder.Length == 0 )
			{
				// When the special folder is not defined, this falls back to a My Music folder
				// under the personal folder.
				musicFolder = Environment.GetFolderPath( Environment.SpecialFolder.Personal ) + System.IO.Path.DirectorySeparatorChar + "My Music";
			}

			if ( musicFolder.Length > 0 )
			{
				Read( System.IO.Path.Combine( musicFolder, "iTunes", "iTunes Music Library.xml" ) );
			}
			else
			{
				System.Console.WriteLine( "Could not locate 'My Music'" );
			}
		}
		public iTunesXML( string fileName )
		{
			Read( fileName );
		}

		private void Read( string fileName )
		{
			if ( System.IO.File.Exists( fileName ) )
			{
				dictData = new NSDictionary();
				dictData.Skip( "Tracks" );
				dictData.loadFromFile( fileName );
			}
			else
			{
				System.Console.WriteLine( "Could not open 'iTunes Music Library.xml'" );
			}
		}

		public List<string> GetUserPlaylists()
		{
			List<string> ret	= new List<string>();
			if ( dictData != null )
			{
				List<object> arrPL	= dictData.GetArray( "Playlists" );
				if ( arrPL != null )
				{
					foreach ( object oPL in arrPL )
					{
						if ( !( oPL is NSDictionary ) )
							continue;

						NSDictionary dictPL = (NSDictionary)oPL;

						if ( dictPL.ContainsKey( "Master" ) )			continue;		// the library's own playlist, flagged Master
						// Smart, video, podcast and party shuffle playlists are also left out; a
						// dictionary carrying one of these keys is excluded whatever the key's
						// value.
						if ( dictPL.ContainsKey( "Smart Info" ) )		continue;
						if ( dictPL.ContainsKey( "Videos" ) )			continue;
						if ( dictPL.ContainsKey( "Podcasts" ) )			continue;		// the playlist flagged Podcasts
						if ( dictPL.ContainsKey( "Party Shuffle" ) )	continue;		// the playlist flagged Party Shuffle
												
						// The name is null when the playlist has no string Name entry.
						ret.Add( dictPL.GetString( "Name" ) );
					}
				}
			}
			return ret;
		}

		#region ---------- MEMBERS ----------
		private NSDictionary dictData = null;
		#endregion

	}
}
