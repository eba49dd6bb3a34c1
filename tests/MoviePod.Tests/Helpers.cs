using System;
using System.IO;
using System.Reflection;
using MoviePod.Properties;

namespace MoviePod.Tests
{
    static class Helpers
    {
        // Points the program's store at a new empty folder and returns it.
        public static string NewStore()
        {
            string store = Path.Combine(Path.GetTempPath(), "moviepod-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(store);
            Settings.Default.storeMovies = store;
            return store;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
        }
    }
}
