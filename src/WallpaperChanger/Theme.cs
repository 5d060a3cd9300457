using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;

namespace WallpaperChanger
{
    /// <summary>
    /// A named set of wallpaper files and folders with the settings used to show them.
    /// </summary>
    public class Theme
    {
        private static readonly string[] _imageExtensions = { ".bmp", ".jpg", ".jpeg", ".png", ".gif", ".tif", ".tiff", ".wmf", ".emf" };

        private static readonly Random _random = new Random();

        public string Name;
        public bool IsActive;
        public bool IsStartupChange;
        public bool IsChangeOnceADay;
        public DateTime LastDay;
        public int Interval = 10 * 60 * 1000;
        public WallpaperTypeChanging WallpaperChangingType = WallpaperTypeChanging.Sequential;
        public bool IsCyclingWallChange = true;
        public WallpaperStyle BaseWallpaperStyle = WallpaperStyle.Fill;
        public WallpaperStyle SmallWallpaperStyle = WallpaperStyle.Centered;
        public int SmallWallSize;
        public bool IsResizeTaskbar;
        public BackgroundType BackgroundType = BackgroundType.Automatic;
        public LinearGradientMode LinearGradientMode = LinearGradientMode.Horizontal;
        public SerializableColor ColorBackground = SerializableColor.FromColor(Color.Black);
        public SerializableColor ColorGradient = SerializableColor.FromColor(Color.White);
        public bool NeedUpdate;

        /// <summary>
        /// The files and folders the user added.
        /// </summary>
        public List<string> LocationFile = new List<string>();
        public List<string> LocationDirectory = new List<string>();

        /// <summary>
        /// The image files of the theme: its files and the images found in its folders.
        /// </summary>
        public List<string> Wallpapers = new List<string>();

        /// <summary>
        /// Index of the current wallpaper in Wallpapers, -1 before the first.
        /// </summary>
        public int current = -1;

        public Theme()
        {
        }

        public Theme(string name)
        {
            Name = name;
        }

        public void AddFile(string path)
        {
            if (!LocationFile.Contains(path))
                LocationFile.Add(path);
            if (!Wallpapers.Contains(path))
                Wallpapers.Add(path);
        }

        public void AddDirectory(string path)
        {
            if (!LocationDirectory.Contains(path))
                LocationDirectory.Add(path);
            foreach (string file in GetImages(path))
            {
                if (!Wallpapers.Contains(file))
                    Wallpapers.Add(file);
            }
        }

        public void RemoveFile(string path)
        {
            LocationFile.Remove(path);
            if (!LocationDirectory.Any(dir => IsInDirectory(path, dir)))
                RemoveWallpapers(file => file == path);
        }

        public void RemoveDirectory(string path)
        {
            LocationDirectory.Remove(path);
            RemoveWallpapers(file => IsInDirectory(file, path) && !LocationFile.Contains(file)
                                     && !LocationDirectory.Any(dir => IsInDirectory(file, dir)));
        }

        /// <summary>
        /// Rescans the folders and drops the files and folders that no longer exist,
        /// keeping the current wallpaper where it still exists.
        /// </summary>
        public void Update()
        {
            LocationFile.RemoveAll(path => !File.Exists(path));
            LocationDirectory.RemoveAll(path => !Directory.Exists(path));

            string currentPath = GetCurrentWallpaper();
            List<string> wallpapers = new List<string>(LocationFile);
            foreach (string dir in LocationDirectory)
                wallpapers.AddRange(GetImages(dir).Where(file => !wallpapers.Contains(file)));
            Wallpapers = wallpapers;
            KeepCurrent(currentPath);
        }

        public int CurrentNonZero()
        {
            return current >= 0 && current < Wallpapers.Count ? current + 1 : 0;
        }

        public string GetCurrentWallpaper()
        {
            return current >= 0 && current < Wallpapers.Count ? Wallpapers[current] : string.Empty;
        }

        public void SetCurrentWall(string path)
        {
            current = Wallpapers.IndexOf(path);
        }

        /// <summary>
        /// Moves to the next wallpaper and returns its path, or null when there is none.
        /// </summary>
        public string GetNextImages()
        {
            return MoveTo(1);
        }

        /// <summary>
        /// Moves to the previous wallpaper and returns its path, or null when there is none.
        /// </summary>
        public string GetPreviousImages()
        {
            return MoveTo(-1);
        }

        public Theme Clone(string newName)
        {
            Theme theme = (Theme)MemberwiseClone();
            theme.Name = newName;
            theme.IsActive = false;
            theme.LocationFile = new List<string>(LocationFile);
            theme.LocationDirectory = new List<string>(LocationDirectory);
            theme.Wallpapers = new List<string>(Wallpapers);
            theme.ColorBackground = SerializableColor.FromColor(ColorBackground.ToColor());
            theme.ColorGradient = SerializableColor.FromColor(ColorGradient.ToColor());
            return theme;
        }

        /// <summary>
        /// Steps through the wallpapers in order or at random; files that no longer exist are
        /// skipped and mark the theme as needing an update.
        /// </summary>
        private string MoveTo(int step)
        {
            List<int> candidates = new List<int>();
            if (WallpaperChangingType == WallpaperTypeChanging.Random)
            {
                candidates.AddRange(Enumerable.Range(0, Wallpapers.Count).Where(i => i != current || Wallpapers.Count == 1)
                                              .OrderBy(i => _random.Next()));
            }
            else
            {
                for (int i = current + step; i >= 0 && i < Wallpapers.Count; i += step)
                    candidates.Add(i);
                if (IsCyclingWallChange)
                {
                    // wrap around, as far as the current wallpaper itself
                    for (int i = step > 0 ? 0 : Wallpapers.Count - 1; i >= 0 && i < Wallpapers.Count; i += step)
                    {
                        candidates.Add(i);
                        if (i == current)
                            break;
                    }
                }
            }

            foreach (int index in candidates)
            {
                if (File.Exists(Wallpapers[index]))
                {
                    current = index;
                    return Wallpapers[index];
                }
                NeedUpdate = true;
            }
            return null;
        }

        private void KeepCurrent(string currentPath)
        {
            int index = Wallpapers.IndexOf(currentPath);
            if (index >= 0)
                current = index;
            else if (current >= 0)
                current = Math.Min(current, Wallpapers.Count) - 1; // the next one is the file that followed
        }

        private void RemoveWallpapers(Predicate<string> match)
        {
            string currentPath = GetCurrentWallpaper();
            Wallpapers.RemoveAll(match);
            KeepCurrent(currentPath);
        }

        private static bool IsInDirectory(string file, string dir)
        {
            return file.StartsWith(dir.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        private static IEnumerable<string> GetImages(string dir)
        {
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories)
                            .Where(file => _imageExtensions.Contains(Path.GetExtension(file).ToLower()))
                            .OrderBy(file => file, StringComparer.OrdinalIgnoreCase);
        }
    }
}
