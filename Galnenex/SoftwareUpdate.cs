/*
 * Loads a property list from the update location, with the MD5 digest of the registered name
 * appended when there is one, and exposes its product page, version and pirate name list.
 */
using System.Collections.Generic;
using System.Text;

namespace Galnenex
{
	public class SoftwareUpdate
	{
		public SoftwareUpdate( string updateURL, string regName )
		{
			string hashedName = ( regName.Length > 0 ) ? MD5String.Hash( regName ) : "";

			NSDictionary d = new NSDictionary();
			d.loadFromFile( updateURL + hashedName );

			ProductPageURL	= d.GetString( "productPageURL" );
			_RemoteVersion	= d.GetString( "productVersion" );

			List<object> _pirates = d.GetArray( "productPirates" );
			if ( _pirates != null )
			{
				int i = 0;
				Pirates = new string[ _pirates.Count ];
				// Every array entry must be a string; the foreach cast throws otherwise.
				foreach ( string s in _pirates )
					Pirates[ i++ ] = s;
			}
			else
			{
				Pirates = new string[] { };
			}
		}
		
		public bool NeedsUpdate( string appVersion )
		{
			// Versions are compared only for equality, so any difference, older or newer, counts
			// as needing an update.
			return ( _RemoteVersion != null ) ? ( appVersion != _RemoteVersion ) : false;
		}

		string _RemoteVersion	= null;
		public readonly string ProductPageURL	= null;
		public readonly string[] Pirates		= null;	
	}
}
