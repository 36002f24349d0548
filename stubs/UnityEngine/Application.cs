// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// The folder named by PERSISTENT_DATA_PATH, else ~/.persistentDataPath; made if missing.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".persistentDataPath");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// The Version that the build file (Directory.Build.props) gives the program.
        /// </summary>
        public static string version => typeof(Application).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
    }
}
