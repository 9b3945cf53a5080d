// Stand-in for the Unity engine's sound: Resources.LoadAll gives one AudioClip
// per file in Resources/<path> beside the program; an AudioSource keeps its state and, standing in
// for the speaker, prints "play NAME" and "stop NAME".
using System;
using System.IO;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioListener : Component { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool loop;
        public bool playOnAwake;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; Console.WriteLine("play " + clip.name); }
        public void PlayOneShot(AudioClip sound) { Console.WriteLine("play " + sound.name); }
        public void Pause() { isPlaying = false; }
        public void Stop()
        {
            if (isPlaying) Console.WriteLine("stop " + clip.name);
            isPlaying = false;
        }
    }

    public static class Resources
    {
        public static Object[] LoadAll(string path)
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
            Array.Sort(files, StringComparer.Ordinal);
            return Array.ConvertAll(files, f => (Object)new AudioClip { name = Path.GetFileNameWithoutExtension(f) });
        }
    }
}
