/*
 * Holds one movie's conversion details. SetSourceFile derives a display name and an .mp4 output
 * path from a source path, then builds an argument string for the converter from the saved
 * quality, resolution, format and deinterlace settings. The Location setter sets the path and
 * derives the name the same way, but leaves the argument string alone. Once the output file
 * exists, Size reads and caches its length, and AddToITunes hands the path to iTunes. State is
 * public and is not changed by this class.
 */
using System;
using System.IO;

namespace MoviePod
{
    class MovieContainer
    {
        public enum States { Normal, Queued, Converting, Success, Failed }
        private string _Location = "";
        private string _CommandArgs = "";
        private string _Name = "";
        /// <summary>
        /// Null means the file has not been measured yet; the Size getter fills it on first read.
        /// </summary>
        private string _Size = null;
        public States State = States.Normal;

        public string Location
        {
            get
            {
                return _Location;
            }
            set
            {
                _Location = value;
                if (_Location.Length > 0)
                {
                    // LastIndexOf gives -1 when there is no separator, so the start becomes 0 and
                    // the whole string is the file part; a file part such as ".mp4" yields an
                    // empty name.
                    int filenameStart = _Location.LastIndexOf(Path.DirectorySeparatorChar)+1;
                    int filenameLength = (_Location.LastIndexOf('.') - filenameStart);
                    // A file part without a dot is the name whole.
                    if (filenameLength < 0) filenameLength = _Location.Length - filenameStart;
                    _Name = _Location.Substring(filenameStart, filenameLength);
                }
            }
        }

        public bool AddToITunes()
        {
            bool addedToPlaylist = false;
            // A new iTunes COM application object is created on each call.
            iTunesLib.iTunesApp itunes = new iTunesLib.iTunesAppClass();
            if (Properties.Settings.Default.addToPlaylist && Properties.Settings.Default.iTunesPlaylist.Length > 0)
            {
                // A playlist the lookup does not find is created under the same setting name.
                iTunesLib.IITPlaylist playlist = itunes.LibrarySource.Playlists.get_ItemByName(Properties.Settings.Default.iTunesPlaylist);
                if (playlist == null)
                {
                    playlist = itunes.CreatePlaylist(Properties.Settings.Default.iTunesPlaylist);
                }
                // AddFile is only called through the user-playlist interface; any other playlist
                // kind leaves addedToPlaylist false, so the file goes to the main library below
                // instead.
                if (playlist is iTunesLib.IITUserPlaylist)
                {
                    iTunesLib.IITUserPlaylist userPlaylist = (iTunesLib.IITUserPlaylist)playlist;
                    userPlaylist.AddFile(_Location);
                    addedToPlaylist = true;
                }
                else
                {
                    Console.WriteLine("Playlist was not IITUserPlaylist");
                }
            }

            if (!addedToPlaylist)
            {
                itunes.LibraryPlaylist.AddFile(_Location);
            }

            if (Properties.Settings.Default.updateiPod)
            {
                itunes.UpdateIPod();
            }

            // The result is true whichever branch ran, so it does not tell callers whether the
            // playlist add happened.
            return true;
        }

        public void SetSourceFile(string SourceFile)
        {
            if (SourceFile.Length == 0) return;
            // The name is the text between the last directory separator and the last dot, so
            // "C:\v\clip.avi" (or "/v/clip.avi") gives "clip"; a file part without a dot is the
            // name whole.
            int filenameStart = SourceFile.LastIndexOf(Path.DirectorySeparatorChar)+1;
            int filenameLength = (SourceFile.LastIndexOf('.') - filenameStart);
            if (filenameLength < 0) filenameLength = SourceFile.Length - filenameStart;
            _Name = SourceFile.Substring(filenameStart, filenameLength);

            // With storeMovies "D:\out" and a source of "C:\v\clip.avi" this gives
            // "D:\out\clip.mp4", replacing any earlier Location.
            _Location = Properties.Settings.Default.storeMovies + Path.DirectorySeparatorChar + _Name + ".mp4";
            
            // Each slot's index matches a {n} placeholder in the format below. The quality
            // settings pick a column, and a value outside 0 to 4 throws IndexOutOfRangeException.
            // For example, audioQuality 2 gives "-ar 48000 -ab 64", and videoQuality 3 gives "-b
            // 1536 -r 30".
            string[] args =
            {
                SourceFile, //SourceFile
                (new string[]{"24000","24000","48000","48000","48000"})[Properties.Settings.Default.audioQuality],     //sample rate
                (new string[]{"32" ,"48" ,"64" ,"96" ,"128" })[Properties.Settings.Default.audioQuality],                    //audio bitrate
                (new string[]{"192" ,"512" ,"1024" ,"1536" ,"2500"})[Properties.Settings.Default.videoQuality],       //video bitrate
                (new string[]{"16", "30", "30", "30", "30"})[Properties.Settings.Default.videoQuality],            //framerate
                "", // video resolution
                "", // aspect
                "",
                "", // deinterlace
                _Location, // output 
                "", // video codec
            };

            // A resolution setting that matches none of these texts leaves slots 5 and 6 empty.
            switch (Properties.Settings.Default.videoResolution)
            {
                case "320x240 (4:3)":  // tiny
                    args[5] = "320x240"; args[6] = "4:3";
                    break;
                case "320x180 (16:9)": // small
                    args[5] = "320x180"; args[6] = "16:9";
                    break;
                case "480x480 (1:1)":  // medium
                    args[5] = "480x480"; args[6] = "1:1";
                    break;
                case "640x480 (4:3)":  // large
                    args[5] = "640x480"; args[6] = "4:3";
                    break;
            }

            // A format setting other than these two leaves the codec slot empty.
            switch (Properties.Settings.Default.videoFormat)
            {
                case "MPEG-4":
                    args[10] = "mpeg4";
                    break;
                case "h.264":
                    args[10] = "h264";
                    break;
            }

            args[8] = (Properties.Settings.Default.deinterlaceVideo ? "-deinterlace" : "");

            // The quotes around {0} and {9} keep paths containing spaces as single arguments.
            string format = "-i \"{0}\" -y -g 300 -f mp4 -vcodec {10} -acodec aac -ac 2 -qmin 2 -qmax 15 -ar {1} -ab {2} -b {3} -r {4} -s {5} -aspect {6} {8} \"{9}\"";
            _CommandArgs = String.Format(format, args);
        }

        public string Size
        {
            get
            {
                // The size is measured once and then reused, so later changes to the file are not
                // reflected. FileInfo.Length throws FileNotFoundException if the output file does
                // not exist yet.
                if (_Size == null)
                {
                    FileInfo f = new FileInfo(_Location);
                    // 1048576 is 1024 × 1024, so a 5242880-byte file gives "5.00 MB"; "f2" formats
                    // the number in the current culture.
                    double MB = f.Length/1048576.0;
                    _Size = MB.ToString("f2")+" MB";
                }
                return _Size;
            }
        }

        public string CommandArgs
        {
            get
            {
                return _CommandArgs;
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
        }
    }
}
