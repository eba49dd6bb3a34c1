/*
 * Checks the Galnenex helpers directly, without the main window: MD5String hashing and comparison,
 * NSDictionary reading an XML plist, SoftwareUpdate reading a product plist from a folder, and
 * Registration's checks and its pirate list file. Tests that write files each get a fresh folder
 * under the temp path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Galnenex;
using Xunit;

namespace MoviePod.Tests
{
    public class GalnenexTests
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes, so each call makes a new folder. The
        /// folders are not deleted afterwards.
        /// </summary>
        static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "galnenex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void MD5StringHashesToUpperHexAndComparesByHash()
        {
            // Hash returns upper-case hex. An MD5String assigned from text compares equal to that
            // hex in either operand order and to another MD5String of the same text, but not to
            // the plain text itself.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", MD5String.Hash("abc"));
            MD5String md5 = "abc";
            Assert.True(md5 == "900150983CD24FB0D6963F7D28E17F72" && "900150983CD24FB0D6963F7D28E17F72" == md5);
            Assert.True(md5 == new MD5String("abc") && md5 != new MD5String("abd") && md5 != "abc");
            Assert.True(md5.Equals("900150983CD24FB0D6963F7D28E17F72"));
        }

        [Fact]
        public void NSDictionaryReadsEveryPlistValueAndSkipsWhatItIsTold()
        {
            string file = Path.Combine(TempFolder(), "values.plist");
            File.WriteAllText(file, @"<?xml version=""1.0"" encoding=""UTF-8""?>
<plist version=""1.0""><dict>
  <key>Name</key><string>Movie</string>
  <key>Count</key><integer>42</integer>
  <key>When</key><date>2007-01-02T03:04:05Z</date>
  <key>Blob</key><data>AQID</data>
  <key>On</key><true/>
  <key>Off</key><false/>
  <key>NoList</key><array/>
  <key>NoDict</key><dict/>
  <key>Hidden</key><dict><key>Secret</key><string>x</string></dict>
  <key>List</key><array><string>a</string><integer>7</integer><true/><dict><key>Inner</key><string>b</string></dict></array>
  <key>After</key><string>end</string>
</dict></plist>");
            NSDictionary d = new NSDictionary();
            // Skip is called before loading. The skipped key and its nested keys are left out, and
            // reading carries on with the next key, "After".
            d.Skip("Hidden");
            d.loadFromFile(file);

            Assert.Equal("Movie", d.GetString("Name"));
            // An integer reads as int 42 and a date keeps its text. The data value reads as 0, and
            // empty arrays and dicts read as empty collections.
            Assert.Equal(42, d["Count"]);
            Assert.Equal("2007-01-02T03:04:05Z", d.GetString("When"));
            Assert.Equal(0, d["Blob"]);
            Assert.Equal(true, d["On"]);
            Assert.Equal(false, d["Off"]);
            Assert.Empty(d.GetArray("NoList"));
            Assert.Empty(d.GetDictionary("NoDict"));
            Assert.False(d.ContainsKey("Hidden") || d.ContainsKey("Secret"));
            List<object> list = d.GetArray("List");
            // One array can hold strings, ints, bools and a nested NSDictionary side by side.
            Assert.Equal(new object[] { "a", 7, true }, list.GetRange(0, 3));
            Assert.Equal("b", ((NSDictionary)list[3]).GetString("Inner"));
            Assert.Equal("end", d.GetString("After"));
            // GetString returns null for a value that is not a string.
            Assert.Null(d.GetString("Count"));
        }

        [Fact]
        public void SoftwareUpdateReadsThePlistNamedByTheNameHash()
        {
            // Each product file is named by the hash of its name inside the folder.
            string folder = TempFolder() + Path.DirectorySeparatorChar;
            File.WriteAllText(folder + MD5String.Hash("Ann"), "<plist><dict><key>productVersion</key><string>2.0</string>"
                + "<key>productPageURL</key><string>http://www.vendor.example/new</string>"
                + "<key>productPirates</key><array><string>Pete</string><string>Copy</string></array></dict></plist>");
            File.WriteAllText(folder + MD5String.Hash("Bob"), "<plist><dict><key>productPageURL</key><string>http://www.vendor.example/</string></dict></plist>");

            // Ann's file gives version 2.0, so 1.0 needs an update and 2.0 does not. Bob's file
            // has no version and no pirate array, so it never asks for an update and its Pirates
            // list is empty.
            SoftwareUpdate named = new SoftwareUpdate(folder, "Ann");
            Assert.True(named.NeedsUpdate("1.0"));
            Assert.False(named.NeedsUpdate("2.0"));
            Assert.Equal("http://www.vendor.example/new", named.ProductPageURL);
            Assert.Equal(new[] { "Pete", "Copy" }, named.Pirates);

            SoftwareUpdate bare = new SoftwareUpdate(folder, "Bob");
            Assert.False(bare.NeedsUpdate("1.0"));
            Assert.Empty(bare.Pirates);
        }

        [Fact]
        public void RegistrationRefusesBadCodesAndKeepsPiratesInTheHashFile()
        {
            // A blank name, an empty code, a code with three groups and a well-formed code that
            // does not match are all refused.
            Assert.False(Registration.IsRegistered(" ", "1234-5678-90AB-CDEF"));
            Assert.False(Registration.IsRegistered("Ann Example", ""));
            Assert.False(Registration.IsRegistered("Ann Example", "1234-5678-90AB"));
            Assert.False(Registration.IsRegistered("Ann Example", "1234-5678-90AB-CDEF"));

            string folder = TempFolder();
            // The file holds one hash per line. LoadPirates is given "App.EXE" but must find
            // "App.exe.hash", which matters on a case-sensitive file system.
            File.WriteAllLines(Path.Combine(folder, "App.exe.hash"), new[] { MD5String.Hash("Loaded Larry") });
            Registration.LoadPirates(Path.Combine(folder, "App.EXE"));
            Assert.True(Registration.IsPirate("Loaded Larry"));
            // A listed name counts as a pirate and is never registered.
            Assert.False(Registration.IsRegistered("Loaded Larry", "1234-5678-90AB-CDEF"));

            // SavePirates writes the added name's hash back into the same file that LoadPirates
            // read.
            Registration.AddPirates(new[] { "Saved Sam" });
            Registration.SavePirates();
            Assert.Contains(MD5String.Hash("Saved Sam"), File.ReadAllLines(Path.Combine(folder, "App.exe.hash")));
        }
    }
}
