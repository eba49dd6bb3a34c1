// Stand-in for the iTunes COM type library (iTunesLib). iTunes is a host program that does not
// run here, so this holds only the members that MovieContainer.AddToITunes calls. It keeps the
// playlists it was asked to create for the life of the process and writes each thing it is asked
// to do as one line on the console.
using System;
using System.Collections.Generic;

namespace iTunesLib
{
    public interface IITPlaylist
    {
    }

    public interface IITUserPlaylist : IITPlaylist
    {
        void AddFile(string filePath);
    }

    public interface iTunesApp
    {
        IITSource LibrarySource { get; }
        IITLibraryPlaylist LibraryPlaylist { get; }
        IITPlaylist CreatePlaylist(string playlistName);
        void UpdateIPod();
    }

    public class IITSource
    {
        public readonly IITPlaylistCollection Playlists = new IITPlaylistCollection();
    }

    public class IITPlaylistCollection
    {
        internal static readonly Dictionary<string, IITPlaylist> Created = new Dictionary<string, IITPlaylist>();

        public IITPlaylist get_ItemByName(string name)
        {
            IITPlaylist playlist;
            return Created.TryGetValue(name, out playlist) ? playlist : null;
        }
    }

    public class IITLibraryPlaylist
    {
        public void AddFile(string filePath)
        {
            Console.WriteLine("iTunes: added " + filePath + " to the library");
        }
    }

    class UserPlaylist : IITUserPlaylist
    {
        private readonly string name;

        public UserPlaylist(string name) { this.name = name; }

        public void AddFile(string filePath)
        {
            Console.WriteLine("iTunes: added " + filePath + " to playlist " + name);
        }
    }

    public class iTunesAppClass : iTunesApp
    {
        public IITSource LibrarySource { get { return new IITSource(); } }

        public IITLibraryPlaylist LibraryPlaylist { get { return new IITLibraryPlaylist(); } }

        public IITPlaylist CreatePlaylist(string playlistName)
        {
            Console.WriteLine("iTunes: created playlist " + playlistName);
            return IITPlaylistCollection.Created[playlistName] = new UserPlaylist(playlistName);
        }

        public void UpdateIPod()
        {
            Console.WriteLine("iTunes: iPod updated");
        }
    }
}
