/*
 * Wraps the uppercase hexadecimal MD5 digest of a string. Converting a string to an MD5String
 * hashes it, while comparing, converting back or printing uses the stored digest as is. The static
 * Hash is also called directly by the registration and update code.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Galnenex
{
	public class MD5String
	{
		public MD5String( string source ) {	hash = Hash( source ); }

		public static string Hash( string source )
		{
			MD5 md5				= new MD5CryptoServiceProvider();
			StringBuilder sb	= new StringBuilder();
			byte[] data			= System.Text.Encoding.UTF8.GetBytes( source );
            
			data				= md5.ComputeHash( data );
			// Each digest byte becomes two hex digits, lowercase from "x2" and then uppercased, so
			// 0x0A gives "0A" and the result is always 32 characters.
			foreach ( byte b in data ) sb.Append( b.ToString( "x2" ).ToUpper() );

			return sb.ToString();
		}

		/// <summary>
		/// The string side is compared as given, not hashed, so an MD5String built from "abc"
		/// equals the digest text of "abc" but not "abc" itself.
		/// </summary>
		public static bool operator ==( MD5String md5, string str ) { return ( md5.hash == str ); }
		public static bool operator ==( string str, MD5String md5 ) { return ( md5.hash == str ); }
		public static bool operator ==( MD5String md5a, MD5String md5b ) { return ( md5a.hash == md5b.hash ); }
		
		public static bool operator !=( MD5String md5, string str ) { return ( md5.hash != str ); }
		public static bool operator !=( string str, MD5String md5 ) { return ( md5.hash != str ); }
		public static bool operator !=( MD5String md5a, MD5String md5b ) { return ( md5a.hash != md5b.hash ); }

		public static implicit operator MD5String( string str ) { return new MD5String( str ); }

		public override bool Equals( object o ) { return ( hash == o.ToString() ); }
		public static implicit operator string( MD5String md5 ) { return md5.hash; }
		public override string ToString() { return hash; }
		public override int GetHashCode() { return hash.GetHashCode(); }

		#region MEMBERS

		private string hash = null;

		#endregion
	}
}
