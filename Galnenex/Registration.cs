/*
 * Keeps name-based license checking state in static fields. These hold four format strings used to
 * derive the expected code and an in-memory list of MD5 digests of refused names. That list can be
 * loaded from and appended to a .hash file next to the executable.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Galnenex
{
	public static class Registration
	{
		/// <summary>
		/// parts must hold at least three '+'-separated pieces or the indexing throws.
		/// </summary>
		public static void Init( string parts )
		{
			string[] _reg	= parts.Split( '+' );
			for ( int i = 0; i < 3; i++ )
				Reg[ i ] = _reg[ i ];
		}
		public static bool IsPirate( string name )
		{
			return PirateList.Contains( MD5String.Hash( name ) );
		}
		/// <summary>
		/// Matching is case-sensitive, so hashes read from the file must be uppercase to be found
		/// by IsPirate.
		/// </summary>
		public static void AddPirateHash( string hash )
		{
			if ( !PirateList.Contains( hash ) )
			{
				PirateList.Add( hash );
			}
		}

		public static void AddPirates( string[] pirates )
		{
			foreach ( string pirate in pirates )
				AddPirateHash( MD5String.Hash( pirate ) );
		}

		public static void AddPirate( string name )
		{
			AddPirateHash( MD5String.Hash( name ) );
		}
		public static void LoadPirates( string exePath )
		{
			// Every "EXE" in the path is lowercased, and the path is kept even when opening fails,
			// so SavePirates still writes there.
			PirateFile				= exePath + ".hash";
			PirateFile				= PirateFile.Replace( "EXE", "exe" );
			
			TextReader reader = null;
			try
			{
				reader				= new StreamReader( PirateFile );
			}
			catch { System.Console.WriteLine( "Failed to open hash codes" ); return; }
			
			string md5;
			while ( ( md5 = reader.ReadLine() ) != null )
				AddPirateHash( md5 );
			
			reader.Close();
		}
		public static void SavePirates()
		{
			if ( PirateFile != null )
			{
				TextWriter writer = new StreamWriter( PirateFile, true );
				foreach ( string md5 in PirateList )
					writer.WriteLine( md5 );

				writer.Close();
			}
		}
		public static bool IsRegistered( string name, string code )
		{
			name = name.Trim();
			// Spaces become zeros and letters are uppercased to match the uppercase digest.
			code = code.Replace( ' ', '0' ).ToUpper();

			if ( name.Length == 0 || code.Length == 0 || IsPirate( name ) )
				return false;

			string hash;
			string[] parts = code.Split( '-' );
			if ( parts.Length < 4 )
				return false;
			for ( int i = 0; i < 4; i++ )
			{
				// Group i must equal four characters of the digest of Reg[i] filled with the name,
				// starting at offset 4 - i: characters 4 to 7 for the first group, down to 1 to 4
				// for the fourth. Groups after the fourth are ignored.
				hash	= MD5String.Hash( String.Format( Reg[ i ], name ) ).Substring( ( 4 - i ), 4 );
				if ( hash != parts[ i ] )
					return false;
			}
			return true;
		}

		#region ---------- MEMBERS ----------

		private static string PirateFile				= null;
		private static List<string> PirateList			= new List<string>();
		private static string[] Reg						= new string[] { "SALT_PLACEHOLDER{0}SALT", "SALT_PLACEHOLDER{0}SALT", "SALT_PLACEHOLDER{0}SALT", "SALT_PLACEHOLDER{0}SALT" };

		#endregion
	}
}
